/*
 * Pairs an Email string with a PasswordReset flag in a mutable object. Both are plain get/set, so
 * a new instance reads null and false until set, and nothing ties one to the other.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Authentication
{
    public sealed class ResetPasswordResponse
    {
        #region Private variables

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string email;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool passwordReset;
        #endregion

        #region Public methods

        public string Email
        {
            get => email;
            set => email = value;
        }

        public bool PasswordReset
        {
            get => passwordReset;
            set => passwordReset = value;
        }
        #endregion
    }
}
