/*
 * Holds five values in one mutable object through plain get/set properties, with no validation or
 * link between them, and the strings start null. The DebuggerBrowsable attributes keep the backing
 * fields out of debugger windows, leaving just the properties.
 */
using System;
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Authentication
{
    public sealed class OneTimeTokenRequest
    {
        #region Private variables

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string email;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string oneTimeToken;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string redirectUrl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string languageCode;

        /// <summary>
        /// Left unset, this stays default(DateTime), which is DateTime.MinValue. Its Kind is
        /// whatever the assigned value carries, since no conversion to local or UTC time happens
        /// here.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime expirationDate;

        #endregion

        #region Public methods

        public string Email 
        { 
            get => email;
            set => email = value;
        }

        public string OneTimeToken
        {
            get => oneTimeToken;
            set => oneTimeToken = value;
        }

        public string RedirectUrl
        {
            get => redirectUrl;
            set => redirectUrl = value;
        }

        public string LanguageCode
        {
            get => languageCode;
            set => languageCode = value;
        }

        public DateTime ExpirationDate 
        { 
            get => expirationDate;
            set => expirationDate = value;
        }
        #endregion
    }
}
