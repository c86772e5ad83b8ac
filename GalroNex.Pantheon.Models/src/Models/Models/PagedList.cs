/*
 * Carries one page of results of type T together with paging data from a query: page number and
 * size, total pages and count, an optional continuation token and facet values. Each property is
 * set independently; none is computed from the others.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Common;

public sealed class PagedList<T>
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int page;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int pageSize;

    /// <summary>
    /// TotalPages is not derived from TotalCount and PageSize, so the producer must set all three
    /// together; for 45 items at 20 per page a consistent producer sets it to 3.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int totalPages;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int totalCount;

    /// <summary>
    /// Kept as the IEnumerable passed in, not materialized, so a deferred sequence runs again each
    /// time Results is enumerated.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IEnumerable<T> results;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string continuationToken;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Dictionary<string, List<string>> facets;

    public int Page
    {
        get
        {
            return page;
        }
        set
        {
            page = value;
        }
    }

    public int PageSize
    {
        get
        {
            return pageSize;
        }
        set
        {
            pageSize = value;
        }
    }

    public int TotalPages
    {
        get
        {
            return totalPages;
        }
        set
        {
            totalPages = value;
        }
    }

    public int TotalCount
    {
        get
        {
            return totalCount;
        }
        set
        {
            totalCount = value;
        }
    }

    public IEnumerable<T> Results
    {
        get
        {
            return results;
        }
        set
        {
            results = value;
        }
    }

    public string ContinuationToken
    {
        get
        {
            return continuationToken;
        }
        set
        {
            continuationToken = value;
        }
    }

    public Dictionary<string, List<string>> Facets
    {
        get
        {
            return facets;
        }
        set
        {
            facets = value;
        }
    }
}
