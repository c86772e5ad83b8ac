/*
 * Plain data holder that pairs a centre's integer number with its name and an address object.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions;

public sealed class CentreBaseDto
{
    public int CentreNumber { get; set; }
    public string Name { get; set; }
    public AddressDto Address { get; set; }
}
