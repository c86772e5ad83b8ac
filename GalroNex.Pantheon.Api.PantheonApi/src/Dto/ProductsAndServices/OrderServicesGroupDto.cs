/*
 * Groups OrderServiceDto entries under a titled heading with an icon given by both a name and a
 * code.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    public sealed class OrderServicesGroupDto
    {
        public string GroupTitle { get; set; } = default!;
        public string IconName { get; set; } = default!;
        public string IconCode { get; set; } = default!;
        public IEnumerable<OrderServiceDto> Services { get; set; } = default!;
    }
}
