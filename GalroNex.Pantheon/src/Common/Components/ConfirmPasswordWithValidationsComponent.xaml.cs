/*
 * A Xamarin.Forms grid that carries a password and its confirmation as validatable values stored
 * through bindable properties. Its completion command flags the confirmation field as dirty and
 * moves focus to it.
 */
using System.Windows.Input;
using GalroNex.Pantheon.Models.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmPasswordWithValidationsComponent : Grid
    {
        #region Commands

        public ICommand CompletedCommand { get; }

        #endregion

        public ConfirmPasswordWithValidationsComponent()
        {
            // The command is assigned before InitializeComponent so that the get-only property
            // already holds it while the XAML loads.
            CompletedCommand = new Command(ExecuteCompletedCommand);

            InitializeComponent();
        }

        public Validatable<string> Password
        {
            get => (Validatable<string>)GetValue(PasswordProperty);
            set => SetValue(PasswordProperty, value);
        }

        public Validatable<string> ConfirmPassword
        {
            get => (Validatable<string>)GetValue(ConfirmPasswordProperty);
            set => SetValue(ConfirmPasswordProperty, value);
        }

        #region Command Handlers

        /// <summary>
        /// The sender argument is ignored.
        /// </summary>
        private void ExecuteCompletedCommand(object sender)
        {
            confirmPasswordField.IsDirty = true;
            confirmPasswordField.Focus();
        }
        #endregion
    }
}
