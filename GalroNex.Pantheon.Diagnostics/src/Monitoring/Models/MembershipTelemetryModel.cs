/*
 * Carries a member's access type, as both a numeric id and a text value, along with a company id
 * and name for telemetry.
 */
namespace GalroNex.Pantheon.Diagnostics.Monitoring.Models
{
    public class MembershipTelemetryModel
    {
        public int MemberAccessTypeId { get; set; }

        public string MemberAccessTypeValue { get; set; }

        public string CompanyId { get; set; }

        public string CompanyName { get; set; }
    }
}
