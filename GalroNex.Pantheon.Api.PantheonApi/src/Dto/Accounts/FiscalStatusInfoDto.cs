/*
 * Fiscal status as a numeric type id, with an open list of ExtendedDataDto entries for any extra
 * attributes.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;

public sealed class FiscalStatusInfoDto
{
    public int FiscalStatusTypeId { get; set; }

    public IEnumerable<ExtendedDataDto> ExtendedData { get; set; }
}
