/*
 * Five upper-case tab identifiers, plus the same five collected into one list.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.Consts
{
    public static class TabNavigationKeys
    {
        public const string Home = "HOME";
        public const string Search = "SEARCH";
        public const string Team = "TEAM";
        public const string Account = "ACCOUNT";
        public const string QuickAccess = "QUICKACCESS";

        /// <summary>
        /// The list order is Home, Search, Team, Account, QuickAccess; readonly fixes the
        /// reference, not the contents.
        /// </summary>
        public static readonly IEnumerable<string> TabAutomationIds =
            new List<string> { Home, Search, Team, Account, QuickAccess };
    }
}
