using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Documents;

/// <summary>
///     Document list request
/// </summary>
public sealed class DocumentsRequestDto : PagedRequestDto
{
    /// <summary>
    ///     Document type filter
    /// </summary>
    public string DocumentType { get; set; }

    /// <summary>
    ///     Sort field
    /// </summary>
    public string SortBy { get; set; }

    /// <summary>
    ///     Sort direction
    /// </summary>
    public string SortDirection { get; set; }

    /// <summary>
    ///     User's start of requested date range
    /// </summary>
    public DateTime? FromDate { get; set; }

    /// <summary>
    ///     User's end of requested date range
    /// </summary>
    public DateTime? ToDate { get; set; }

    /// <summary>
    ///     Array of selected schemes
    /// </summary>
    [Query(CollectionFormat.Multi)]
    public IEnumerable<int> Centres { get; set; }
}
