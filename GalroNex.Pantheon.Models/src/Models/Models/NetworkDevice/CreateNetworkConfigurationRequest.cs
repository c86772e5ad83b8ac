/*
 * Carries a username and password pair as plain settable strings.
 */
namespace GalroNex.Pantheon.Models.Models.NetworkDevice
{
    using System.Diagnostics;

    public sealed class CreateNetworkConfigurationRequest
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _username;
        /// <summary>
        /// The password is kept as an ordinary string. Its field is hidden only from debugger
        /// views, not from ToString or serialization.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _password;

        public string Username
        {
            get => _username;
            set => _username = value;
        }

        public string Password
        {
            get => _password;
            set => _password = value;
        }
    }
}
