/*
 * Code-behind for the reset-password page, built on the generic base page with
 * ResetPasswordPageViewModel as its view model.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;

namespace GalroNex.Pantheon.OnBoarding
{
    public sealed partial class ResetPasswordPage : BaseContentPage<ResetPasswordPageViewModel>
    {
        public ResetPasswordPage()
        {
            // Loads the XAML-declared controls; they are unavailable until this runs.
            InitializeComponent();
        }
    }
}
