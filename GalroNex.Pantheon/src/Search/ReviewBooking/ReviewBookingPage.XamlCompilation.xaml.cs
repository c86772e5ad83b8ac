using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;
using Xamarin.CommunityToolkit.Extensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.RoutesNavigation;
using GalroNex.Pantheon.Common.ViewCells;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Core.Helpers;
using GalroNex.Pantheon.Resources.Strings;
using GalroNex.Pantheon.Common.Controls.Containers;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using GalroNex.Pantheon.Common.Controls.CompositeControls.ReviewBooking;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Common.Graphics;
using GalroNex.Pantheon.Core.Helpers.ReviewBooking;
using GalroNex.Pantheon.Core.Managers.ConfigurationStrings;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Services.Keys;
using GalroNex.Pantheon.Services;
using GalroNex.Pantheon.Models.Models.MyBookingReservation.GetTemporaryReservationForPayment;
using GalroNex.Pantheon.Diagnostics.Abstractions.Loggers.Interfaces;
using GalroNex.Pantheon.Core.Common.Abstractions;

namespace GalroNex.Pantheon.Search.ReviewBooking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ReviewBookingPage : BaseContentPage<ReviewBookingPageViewModel>
    {
    }
}
