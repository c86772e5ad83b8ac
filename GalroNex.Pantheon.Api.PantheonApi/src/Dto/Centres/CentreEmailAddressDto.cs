/*
 * Wraps a centre's email address in a single string property.
 */
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
    public sealed class CentreEmailAddressDto
    {
        public string Email { get; set; }
    }
}
