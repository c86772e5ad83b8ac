/*
 * Holds two commands that move keyboard focus on the registration form: from first name to
 * surname, and from password to its confirmation field.
 */
using System.Windows.Input;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OnBoarding
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class RegistrationProfilePage
    {
        public RegistrationProfilePage()
        {
            // These are set before InitializeComponent because the get-only properties raise no
            // change notification, so any binding read during initialization must already find
            // them assigned.
            FirstNameCompletedCommand = new Command(ExecuteFirstNameCompletedCommand);
            PasswordCompletedCommand = new Command(ExecutePasswordCompletedCommand);
            InitializeComponent();
        }

        public ICommand FirstNameCompletedCommand { get; }
        public ICommand PasswordCompletedCommand { get; }


        private void ExecuteFirstNameCompletedCommand()
        {
            surnameTextField.Focus();
        }

        private void ExecutePasswordCompletedCommand()
        {
            passwordConfirmTextField.Focus();
        }
    }
}
