/*
 * Supplies a user agent string through GetUserAgent.
 */
namespace GalroNex.Pantheon.Api.Abstractions
{
    public interface IHttpConfigurationHelper
    {
        string GetUserAgent();
    }
}
