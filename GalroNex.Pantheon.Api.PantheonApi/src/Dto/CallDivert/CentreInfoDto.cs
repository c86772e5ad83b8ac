/*
 * Abstract base giving derived DTOs a centre number and name.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert
{
    public abstract class CentreInfoDto
    {
        public int CentreNumber { get; set; }
        public string Name { get; set; }
    }
}
