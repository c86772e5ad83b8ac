using GalroNex.Pantheon.Models.Models.Enums;

namespace GalroNex.Pantheon.Models.Models.Profile;

/// <summary>
/// The ChangeVerificationMethodRequest type.
/// <example> ChangeVerificationMethodRequest changeVerificationMethod = new ChangeVerificationMethodRequest { VerificationMethod = PreferredVerificationMethod.MfaEmail };</example>.
/// </summary>
public class ChangeVerificationMethodRequest
{
    /// <summary>
    /// Gets or sets VerificationMethod.
    /// </summary>
    public PreferredVerificationMethod VerificationMethod { get; set; }
};
