/*
 * Declares a Xamarin.Forms page typed by ReviewPaymentPageViewModel through its generic base page,
 * adding no logic.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts
{
    public partial class ReviewPaymentPage : BaseContentPage<ReviewPaymentPageViewModel>
    {
        public ReviewPaymentPage()
        {
            // Loads the XAML markup; named controls stay null until this runs.
            InitializeComponent();
        }
    }
}
