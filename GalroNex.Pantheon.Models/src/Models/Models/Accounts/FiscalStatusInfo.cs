/*
 * Holds an account's fiscal status type id together with the extended data entries attached to it.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Models.Models.Accounts
{
    public sealed class FiscalStatusInfo
    {
        public int FiscalStatusTypeId { get; set; }

        public List<ExtendedData> ExtendedData { get; set; }
    }
}
