/*
 * Holds the page number and page size asked for in a paged request.
 */
namespace GalroNex.Pantheon.Models.Models
{
    public class PagedRequest
    {
        public const string PAGE_QUERY_PARAM_NAME = nameof(PAGE_QUERY_PARAM_NAME);

        public int Page { get; set; }
        public int PageSize { get; set; }
    }
}
