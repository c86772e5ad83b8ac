/*
 * Holds two integer counts, one for coworking and one for office.
 */
namespace GalroNex.Pantheon.Models.Models.Membership
{
    public sealed class MembershipUsage
    {
        public int Coworking { get; set; }

        public int Office { get; set; }
    }
}
