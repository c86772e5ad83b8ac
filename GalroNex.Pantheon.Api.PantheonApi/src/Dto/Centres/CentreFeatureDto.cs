/*
 * One centre feature with a nullable string id and name and a deletion flag.
 */
#nullable enable
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
    public sealed class CentreFeatureDto
    {
        public string? Id { get; set; }

        public string? Name { get; set; }

        public bool IsDeleted { get; set; }
    }
}
