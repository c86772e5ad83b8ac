/*
 * Carries an id and a flag saying whether business continuity was accepted.
 */
namespace GalroNex.Pantheon.Models.Models.Membership
{
    public sealed class TerminationConfirmRequest
    {
        public string Id { get; set; }

        public bool IsBusinessContinuityAccepted { get; set; }
    }
}
