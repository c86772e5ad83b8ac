/*
 * Declares the email registration page, whose generic base page takes its view model type.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;

namespace GalroNex.Pantheon.OnBoarding
{
    public sealed partial class EmailRegistrationPage : BaseContentPage<EmailRegistrationPageViewModel>
    {
        public EmailRegistrationPage()
        {
            // Builds the controls declared in the page's XAML.
            InitializeComponent();
        }
    }
}
