/*
 * Default paging values: page 1, which is one-based, with 10 items per page.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common
{
    public static class PaginationDefaultDto
    {
        public const int PageSize = 10;
        public const int Page = 1;
    }
}
