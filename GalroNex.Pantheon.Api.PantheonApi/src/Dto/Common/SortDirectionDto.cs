namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

/// <summary>
/// Starts at 1, so 0 matches neither direction.
/// </summary>
public enum SortDirectionDto
{
    /// <summary>
    /// Sort direction Asc or Ascending
    /// </summary>
    Asc = 1,

    /// <summary>
    /// Sort direction Desc or Descending
    /// </summary>
    Desc = 2
}
