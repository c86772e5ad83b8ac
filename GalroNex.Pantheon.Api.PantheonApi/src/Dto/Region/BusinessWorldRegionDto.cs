/*
 * Holds a region's id, name, code, an optional show-country flag and its creation date, all
 * nullable.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Region;

public sealed class BusinessWorldRegionDto
{
    public string? Id { get; set; }

    public string? Name { get; set; }

    public string? Code { get; set; }

    public bool? ShowCountry { get; set; }

    public DateTime? CreateDate { get; set; }
}
