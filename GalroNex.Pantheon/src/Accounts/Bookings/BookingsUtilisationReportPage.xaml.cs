/*
 * Code-behind for a XAML page whose generic base page is typed to the bookings utilisation report
 * view model.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Bookings;

namespace GalroNex.Pantheon.Accounts.Bookings
{
    public sealed partial class BookingsUtilisationReportPage : BaseContentPage<BookingsUtilisationReportPageViewModel>
    {
        public BookingsUtilisationReportPage()
        {
            // Builds the controls declared in this page's XAML; they are not available before this
            // call.
            InitializeComponent();
        }
    }
}
