/*
 * Request body carrying a contact's home centre as a nullable integer id.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;

using JetBrains.Annotations;

public sealed class UpdateHomeCentreRequestDto
{
    [CanBeNull]
    public int? HomeCentre { get; set; }
}
