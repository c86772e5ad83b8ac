/*
 * Moves keyboard focus from the new-email field to the password field when the completed command
 * runs for that field; any other sender is ignored.
 */
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OrganisationAndProfile
{
    public sealed partial class UpdateEmailPage : Common.Pages.BaseContentPage<UpdateEmailPageViewModel>
    {
        public UpdateEmailPage()
        {
            // Created before InitializeComponent so the property already holds the command while
            // the XAML loads.
            CompletedCommand = new Command(ExecuteCompletedCommand);

            InitializeComponent();
        }

        public ICommand CompletedCommand { get; }

        private void ExecuteCompletedCommand(object sender)
        {
            // Compares by reference, so only the new-email field instance itself triggers the
            // focus move.
            if (sender == newEmailField)
            {
                passwordField.Focus();
            }
        }
    }
}
