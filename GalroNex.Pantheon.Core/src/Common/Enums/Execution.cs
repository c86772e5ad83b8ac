using System;

namespace GalroNex.Pantheon.Core.Common.Enums
{
    /// <summary>
    /// How DataManagerBase runs a call: the sign-in calls that fetch a token ask for no token
    /// refresh on 401.
    /// </summary>
    [Flags]
    public enum Execution
    {
        None = 0,
        AuthIgnoreTokenAdd = 1,
        AuthIgnoreTokenRefresh = 2
    }
}
