/*
 * Describes one centre that document lists can be filtered by; DocumentFiltersDto carries a
 * sequence of these.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Documents;

public sealed class DocumentCentreFilterDto
{
    public string CentreName { get; set; }

    public int CentreNumber { get; set; }

    public string CountryName { get; set; }

    public string CountryIsoCode { get; set; }

    public bool IsOpsCentre { get; set; }
}
