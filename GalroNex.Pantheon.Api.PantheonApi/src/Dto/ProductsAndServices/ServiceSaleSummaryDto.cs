/*
 * Counts the services in one category, identified by both id and name.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    public sealed class ServiceSaleSummaryDto
    {
        public int ServiceCategoryId { get; set; }
        public string CategoryName { get; set; }
        public int ServiceCount { get; set; }
    }
}
