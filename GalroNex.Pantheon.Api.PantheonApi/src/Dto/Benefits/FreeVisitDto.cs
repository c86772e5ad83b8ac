/*
 * Describes a free-visit benefit: total and remaining counts, an unlimited flag, product type and
 * an optional people limit.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Benefits
{
    public sealed class FreeVisitDto
    {
        public int TotalAmount { get; set; }

        public int RemainingAmount { get; set; }

        public bool Unlimited { get; set; }
        
        public int ProductTypeId { get; set; }

        public int? MaxNumberOfPeople { get; set; }
    }
}
