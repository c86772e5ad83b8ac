// Part of the host stand-in for the phone/Android head: the phone's permission grants and its app settings screen.
using System.Collections.Generic;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Models.Models.Enums;

namespace Host
{
    /// <summary>The user has granted every permission unless a host or test takes one back.</summary>
    public sealed class PermissionsService : IPermissionsService
    {
        public static HashSet<SystemPermission> Denied { get; } = new HashSet<SystemPermission>();

        public Task<bool> HasPermission(SystemPermission systemPermission) => Task.FromResult(IsGranted(systemPermission));

        public Task<bool> Request(SystemPermission systemPermission, string message) => Task.FromResult(IsGranted(systemPermission));

        static bool IsGranted(SystemPermission permission)
        {
            lock (Denied)
                return !Denied.Contains(permission);
        }
    }

    /// <summary>Opening the app's settings screen is recorded.</summary>
    public sealed class AppSettingsLauncherService : IAppSettingsLauncherService
    {
        /// <summary>How often the app's settings screen was opened.</summary>
        public static int TimesOpened { get; private set; }

        public void OpenSettings() => TimesOpened++;
    }
}
