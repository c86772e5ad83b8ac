/*
 * Query parameters for a contact search sent through Refit; every filter is optional, and an unset
 * nullable filter stays null.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;

using JetBrains.Annotations;
using Refit;
using Common;

public sealed class ContactSearchRequestDto
{
    [CanBeNull]
    public string? ContactName { get; set; }

    /// <summary>
    /// CollectionFormat.Multi sends one query entry per value, so HomeCentres {3, 5} repeats the
    /// key twice.
    /// </summary>
    [Query(CollectionFormat.Multi)]
    [CanBeNull]
    public int?[]? HomeCentres { get; set; }

    [Query(CollectionFormat.Multi)]
    [CanBeNull]
    public int?[]? Roles { get; set; }

    [CanBeNull]
    public bool? IsAdmin { get; set; }

    [CanBeNull]
    public bool? HasMemberships { get; set; }

    [CanBeNull]
    public bool? HasNetworkDevices { get; set; }

    /// <summary>
    /// With nothing set, the first page of 10 results is requested.
    /// </summary>
    public int Page { get; set; } = 1;

    public int PageSize { get; set; } = 10;

    /// <summary>
    /// The default is the literal text "SortBy" produced by nameof.
    /// </summary>
    public string SortBy { get; set; } = nameof(SortBy);

    public SortDirectionDto SortDirection { get; set; } = SortDirectionDto.Asc;

    [Query(CollectionFormat.Multi)]
    [CanBeNull]
    public string[]? Facets { get; set; }
}
