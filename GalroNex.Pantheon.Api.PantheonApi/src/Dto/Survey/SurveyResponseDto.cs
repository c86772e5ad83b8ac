/*
 * Carries the state of one survey distribution for a contact: the survey link and its expiry, the
 * status, the contact-frequency flag and the unsubscribe flag.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Survey;

public sealed class SurveyResponseDto
{
    public string? ContactId { get; set; }
    public string? TransactionId { get; set; }
    public string? Link { get; set; }
    public bool? ExceededContactFrequency { get; set; }
    /// <summary>
    /// LinkExpiration and DistributionCreateDate are non-nullable, so a missing value deserializes
    /// as DateTime.MinValue rather than null.
    /// </summary>
    public DateTime LinkExpiration { get; set; }
    public string? Status { get; set; }
    public string? LastName { get; set; }
    public string? FirstName { get; set; }
    public string? ExternalDataReference { get; set; }
    public string? Email { get; set; }
    public bool Unsubscribed { get; set; }
    public DateTime DistributionCreateDate { get; set; }
    public string? SurveyId { get; set; }
}
