/*
 * Declares a single contract for obtaining a user-agent string.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    public interface IHttpConfigurationHelper
    {
        string GetUserAgent();
    }
}
