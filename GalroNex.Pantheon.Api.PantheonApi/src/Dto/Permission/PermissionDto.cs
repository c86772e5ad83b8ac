/*
 * Carries a permission as a single Name string.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Permission
{
	public sealed class PermissionDto
	{
		public string Name { get; set; }
	}
}
