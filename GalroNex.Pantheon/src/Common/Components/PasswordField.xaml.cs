/*
 * A text field whose trailing image command flips IsPassword, switching the entry between masked
 * and plain display.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    public sealed partial class PasswordField : TextField
    {
        public PasswordField()
        {
            InitializeComponent();
            TrailingImageCommand = new Command(() => OnTogglePassword());
        }

        private void OnTogglePassword()
        {
            // Inverts the current state, so each invocation alternates masking.
            IsPassword = !IsPassword;
        }
    }
}
