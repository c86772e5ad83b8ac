/*
 * Distance units starting at 1; EnumMember sets the text that serialisers which honour it write:
 * km and mi.
 */
using System.Runtime.Serialization;

namespace GalroNex.Pantheon.Models.Models.Preferences
{
    public enum DistanceUnit
    {
        [EnumMember(Value = "km")]
        Km = 1,
        [EnumMember(Value = "mi")]
        Mi
    }
}
