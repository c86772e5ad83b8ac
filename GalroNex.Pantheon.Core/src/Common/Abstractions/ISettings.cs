using System.Globalization;

namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// App settings kept in the device preferences: the chosen and device cultures and the
    /// first-launch flags.
    /// </summary>
    public interface ISettings
    {
        CultureInfo CurrentCultureInfo { get; set; }

        CultureInfo DeviceCultureInfo { get; set; }

        bool HasViewedOnboarding { get; set; }

        bool IsFirstAppLaunch { get; set; }
    }
}
