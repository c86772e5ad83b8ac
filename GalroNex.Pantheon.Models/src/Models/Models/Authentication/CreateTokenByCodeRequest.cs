/*
 * Holds four values in one mutable object with plain get/set properties, and nothing checks or
 * links them. A new instance has three null strings and IsEmployee false until a caller sets them.
 * The DebuggerBrowsable attributes hide the backing fields, so debugger windows show only the
 * properties.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Authentication
{
    public sealed class CreateTokenByCodeRequest
    {
        #region Private variables

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string code;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string codeVerifier;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string preferredContactId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isEmployee;
        #endregion

        #region Public methods
        public string Code
        {
            get => code;
            set => code = value;
        }

        public string CodeVerifier
        {
            get => codeVerifier;
            set => codeVerifier = value;
        }

        public string PreferredContactId
        {
            get => preferredContactId;
            set => preferredContactId = value;
        }

        public bool IsEmployee
        { 
            get => isEmployee;
            set => isEmployee = value; 
        }

        #endregion
    }
}
