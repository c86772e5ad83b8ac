/*
 * Carries a CCA service configuration and its contacts as plain settable properties, shaped for
 * Newtonsoft.Json. Each contact nests inside the configuration through CcaContactConfigurations
 * and reuses PhoneNumberDto for its primary phone. Only the contact type attaches custom
 * converters, so the configuration's own fields use default serialization.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Api.NewtonsoftConverters;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings;

public sealed class CcaConfigurationDto
{
    public string? Id { get; set; }
    public string? DdiNumber { get; set; }
    public string? Greeting { get; set; }
    public string? CompanyName { get; set; }
    public string? ShortDescription { get; set; }
    public string? Website { get; set; }
    public IEnumerable<CcaContactConfigurationDto>? CcaContactConfigurations { get; set; }
    public int ProductTypeId { get; set; }
    public string? ServiceConfigurationType { get; set; }
    public string? ServicePlan { get; set; }
    public int MaximumNumberOfContacts { get; set; }
    public string? SpecialInstructions { get; set; }
}

public sealed class CcaContactConfigurationDto
{
    public string? Id { get; set; }
    public string? ContactId { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? EmailAddress { get; set; }
    public PhoneNumbers.PhoneNumberDto? PrimaryPhoneNumber { get; set; }

    /// <summary>
    /// JobTitle alone goes through StringTrimmerJsonConverter; every other string here uses
    /// Newtonsoft's default string handling.
    /// </summary>
    [JsonConverter(typeof(StringTrimmerJsonConverter))]
    public string? JobTitle { get; set; }

    public string? PhoneNumberType { get; set; }

    /// <summary>
    /// StringEnumConverter writes the enum as its member name instead of its number, and a null
    /// value stays null in JSON.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public AnswerModeTypeDto? AnswerMode { get; set; }

    [JsonConverter(typeof(StringEnumConverter))]
    public CustomInstructionTypeDto? CustomInstructions { get; set; }
}
