/*
 * Supplies fixed Google and Baidu API key strings for the Android platform.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;

namespace GalroNex.Pantheon.Droid.Services
{
	public class PlatformConfigurationService : IPlatformConfigurationService
	{
		public string GoogleApiKey => "YOUR_GOOGLE_API_KEY";

		public string BaiduApiKey => "YOUR_BAIDU_API_KEY";
	}
}
