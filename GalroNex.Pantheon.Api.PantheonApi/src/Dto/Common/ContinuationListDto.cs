/*
 * Adds no members to PagedListDto<T>, only a separate type for reference-type items.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

public sealed class ContinuationListDto<T> : PagedListDto<T> where T : class
{

}
