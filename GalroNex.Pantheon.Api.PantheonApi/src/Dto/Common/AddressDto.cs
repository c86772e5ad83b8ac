/*
 * Address shape in which only CountryIsoCode is declared non-nullable; every other line is
 * optional and marked CanBeNull for JetBrains nullability analysis.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

using JetBrains.Annotations;

public sealed class AddressDto
{
    public string CountryIsoCode { get; set; }

    [CanBeNull]
    public string? AddressLine1 { get; set; }

    [CanBeNull]
    public string? AddressLine2 { get; set; }

    [CanBeNull]
    public string? AddressLine3 { get; set; }

    [CanBeNull]
    public string? City { get; set; }

    [CanBeNull]
    public string? CountyStateProvince { get; set; }

    /// <summary>
    /// A separate string beside CountyStateProvince; nothing here keeps the two consistent.
    /// </summary>
    [CanBeNull]
    public string? CountyStateProvinceId { get; set; }

    [CanBeNull]
    public string? Postcode { get; set; }
}
