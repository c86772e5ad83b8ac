/*
 * Holds the page number and page size that a caller asks for.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common
{
    public class PagedRequestDto
    {
        public int Page { get; set; }

        public int PageSize { get; set; }
    }
}
