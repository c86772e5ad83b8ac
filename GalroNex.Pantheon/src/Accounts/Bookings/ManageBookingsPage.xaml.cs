/*
 * Code-behind for a XAML-defined page, whose constructor only loads the compiled markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Runtime.CompilerServices;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Home;
using GalroNex.Pantheon.Common.Components.ItemTemplates;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Bookings;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Accounts.Bookings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ManageBookingsPage
    {
        public ManageBookingsPage ()
        {
            // InitializeComponent is generated from the paired XAML file and builds the visual
            // tree, so any named element fields stay null until this call has run.
            InitializeComponent();
        }
    }
}
