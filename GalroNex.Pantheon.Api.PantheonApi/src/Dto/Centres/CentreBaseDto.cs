
/*
 * Minimal centre identity: just a centre number and a display name.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
    public sealed class CentreBaseDto
    {
        public int CentreNumber { get; set; }
        
        public string Name { get; set; }
    }
}
