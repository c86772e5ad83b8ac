/*
 * Lists the centres and membership programme labels offered as choices when filtering accounts.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.StaticReferences;

namespace GalroNex.Pantheon.Models.Models.Accounts
{
    public sealed class FilterOptions
    {
        public IEnumerable<CentreBase> Centres { get; set; }

        public IEnumerable<MembershipProgrammeLabel> Products { get; set; }
    }
}
