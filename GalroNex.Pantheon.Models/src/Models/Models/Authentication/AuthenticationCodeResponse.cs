/*
 * Turns a string dictionary into an object that cannot change afterwards: the constructor walks
 * every pair once and copies the values of three known keys into readonly fields, which the
 * properties expose.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Authentication
{
    public sealed class AuthenticationCodeResponse
    {
        #region Private variables

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string code;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string state;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string sessionState;
        #endregion

        #region Public methods

        public string Code => code;
     
        public string State => state;

        public string SessionState => sessionState;

        public AuthenticationCodeResponse(IDictionary<string, string> keyValuePairs)
        {
            foreach (KeyValuePair<string, string> item in keyValuePairs)
            {
                string key = item.Key;
                // Matching is exact and case-sensitive, so "Code" would not match. Other keys are
                // skipped, and absent ones leave their field null. For example,
                // {"code":"a","extra":"b"} gives Code "a", with State and SessionState null. A
                // null dictionary makes the foreach throw.
                switch (key)
                {
                    case "code":
                        code = item.Value;
                        break;
                    case "session_state":
                        sessionState = item.Value;
                        break;
                    case "state":
                        state = item.Value;
                        break;
                }
            }
        }
        #endregion
    }
}
