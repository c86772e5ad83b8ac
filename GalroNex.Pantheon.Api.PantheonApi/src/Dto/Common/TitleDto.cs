/*
 * Holds one title by Id and name, with a flag for whether it is public.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common
{
    public sealed class TitleDto
    {
        public int Id { get; set; }

        public string Name { get; set; } = default!;

        public bool IsPublic { get; set; }
    }
}
