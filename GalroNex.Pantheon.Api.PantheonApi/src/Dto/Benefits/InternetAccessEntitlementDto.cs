/*
 * Carries a single flag telling whether internet access is granted.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Benefits
{
    public sealed class InternetAccessEntitlementDto
    {
        public bool IsEntitleToInternet { get; set; }
    }
}
