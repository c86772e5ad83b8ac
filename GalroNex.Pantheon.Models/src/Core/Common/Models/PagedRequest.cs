/*
 * Paging parameters for a request: the page number and items per page.
 */
namespace GalroNex.Pantheon.Core.Common.Models;

public class PagedRequest
{
    public int Page { get; set; }

    public int PageSize { get; set; }
}
