/*
 * The default sort direction is ascending, where Asc has the value 1 in SortDirectionDto.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

public static class SortingDefaultDto
{
    public const SortDirectionDto Direction = SortDirectionDto.Asc;
    public const string SortBy = "";
}
