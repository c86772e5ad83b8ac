/*
 * Read-only access to the Baidu and Google API keys.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    public interface IPlatformConfigurationService
    {
        string BaiduApiKey { get; }
        string GoogleApiKey { get; }
    }
}
