/*
 * Holds four string identifiers for a user, with no logic or checks on their values.
 */
namespace GalroNex.Pantheon.Diagnostics.Monitoring.Models
{
    public sealed class UserDataTelemetryModel
    {
        public string ProfileId { get; set; }
        public string EmailAddress { get; set; }
        public string AccountId { get; set; }
        public string ContactId { get; set; }
    }
}
