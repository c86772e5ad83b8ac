/*
 * Carries one page of T results with paging counts, an optional continuation token, and facet
 * values grouped under string keys.
 */
using System.Collections.Generic;


namespace GalroNex.Pantheon.Core.Domain.Models.Common;

public class PagedList<T>
{
	public int Page
	{
		get;
		set;
	}

	public int PageSize
	{
		get;
		set;
	}

	public int TotalPages
	{
		get;
		set;
	}

	public int TotalCount
	{
		get;
		set;
	}

	public IEnumerable<T> Results
	{
		get;
		set;
	}

	public string ContinuationToken
	{
		get;
		set;
	}

	public Dictionary<string, List<string>> Facets
	{
		get;
		set;
	}
}
