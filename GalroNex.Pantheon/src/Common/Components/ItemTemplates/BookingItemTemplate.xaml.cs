/*
 * Code-behind for a Xamarin.Forms XAML booking item template, deriving from
 * BaseBookingItemTemplate, whose layout comes from the paired .xaml markup.
 */
using GalroNex.Pantheon.Bookings;
using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Common.Resources;
using GalroNex.Pantheon.Common.Utils;
using GalroNex.Pantheon.Common.Views.VirtualOffices;
using GalroNex.Pantheon.Configuration;
using GalroNex.Pantheon.Contract.Bookings;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Helpers;
using GalroNex.Pantheon.Core.ViewModels;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Application = Xamarin.Forms.Application;
using Device = Xamarin.Forms.Device;
using Image = Xamarin.Forms.Image;
using ResourceStrings = GalroNex.Pantheon.Common.Resources.ResourceStrings;

namespace GalroNex.Pantheon.Common.Components.ItemTemplates;

public sealed partial class BookingItemTemplate : BaseBookingItemTemplate
{
	#region Constructor(s)
	public BookingItemTemplate()
    {
        // InitializeComponent, generated from the .xaml file, builds the visual tree and assigns
        // named elements, so it must run before any code uses those elements.
        InitializeComponent();
    }

    #endregion
}
