/*
 * Relation types for a RestLink; each EnumMember value sets the text that member serializes to.
 */
using System;
using System.Runtime.Serialization;

namespace GalroNex.Pantheon.Models.Models.Accounts.CallLog
{
    public enum RestLinkRel
    {
        [Obsolete(@"Use DiscribedBy instead."), EnumMember(Value = "self")]
        Self = 0,
        [EnumMember(Value = "describedby")]
        DescriberBy
    }
}
