/*
 * One agreement option for a variant; every field is nullable, so the term limits and the type may
 * each be absent.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Products
{
    public class PlanAgreementDto
    {
        public int? MinimumTerm { get; set; }
        public int? MaximumTerm { get; set; }
        public AgreementTypeRangeDto? AgreementType { get; set; }
    }
}
