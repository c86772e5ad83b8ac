/*
 * Query-string model for a paged account search through Refit, adding search text, two flags and
 * centre, product and facet filters to the inherited paging fields.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;

public sealed class AccountFilterRequestDto: PagedRequestDto
{
    public string SearchText { get; set; }

    public bool IncludePrimaryContactInfo { get; set; }

    public bool OrderByLastUsage { get; set; }
    
    /// <summary>
    /// Multi format repeats the key for each element, so two centres become two separate query
    /// parameters, not one joined value.
    /// </summary>
    [Query(CollectionFormat.Multi)]
    public IEnumerable<int> Centres { get; set; }

    [Query(CollectionFormat.Multi)]
    public IEnumerable<string> Products { get; set; }

    [Query(CollectionFormat.Multi)]
    public string[] Facets { get; set; }
}
