/*
 * Requests and checks Android runtime permissions for location, calendar and Bluetooth through
 * Xamarin.Essentials. Request picks the Essentials permission types for each case and passes them
 * to RequestInternal. RequestInternal returns early when a permission is already granted, shows a
 * rationale dialog before asking, or records a first denial in Preferences. After the first
 * recorded denial, each later denial offers a dialog that can open the app's settings. Dialogs run
 * on the main thread, and their texts come from the translator.
 */
using System;
using System.Threading.Tasks;
using Android.OS;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Enums;
using Xamarin.Essentials;
using static Xamarin.Essentials.Permissions;
using Application = Android.App.Application;

namespace GalroNex.Pantheon.Droid.Services
{
    public class PermissionsService : IPermissionsService
	{
		private readonly IDialogService _dialogService;
		private readonly ITranslator _translator;
		private readonly IAppSettingsLauncherService _appSettingsLauncher;

		public PermissionsService(IDialogService dialogService, ITranslator translator, IAppSettingsLauncherService appSettingsLauncher)
		{
			_dialogService = dialogService;
			_translator = translator;
			_appSettingsLauncher = appSettingsLauncher;
		}

		/// <summary>
		/// Any SystemPermission not listed returns false. The message is used both as the rationale
		/// text and as the settings dialog text.
		/// </summary>
		public async Task<bool> Request(SystemPermission systemPermission, string message)
		{
			switch (systemPermission)
			{
				case SystemPermission.Location:
				{
					var rationale = ShouldShowRationale<LocationWhenInUse>();
					return await RequestInternal<LocationWhenInUse>(rationale, message);
				}

				case SystemPermission.Calendar:
				{
					var rationale = ShouldShowRationale<CalendarRead>();
					var permission1 = await RequestInternal<CalendarRead>(rationale, message);
					// Because of &&, write is requested only if read succeeded. It is requested
					// without a rationale, so a denial goes straight to the denial handling.
					return permission1 && await RequestInternal<CalendarWrite>(false, message);
				}

				case SystemPermission.Bluetooth:
				{
					// BLUETOOTH_SCAN and BLUETOOTH_CONNECT are runtime permissions only from API
					// level 31; on older versions nothing is asked and the result is true.
					if ((int)Build.VERSION.SdkInt >= 31)
					{
						var rationale = ShouldShowRationale<BluetoothSPermission>();
						return await RequestInternal<BluetoothSPermission>(rationale, message);
					}

					return true;
				}

				default:
					return false;
			}
		}

		/// <summary>
		/// Checks status without prompting. Location accepts Restricted as well as Granted, while
		/// calendar needs both read and write Granted.
		/// </summary>
		public async Task<bool> HasPermission(SystemPermission systemPermission)
		{
			switch (systemPermission)
			{
				case SystemPermission.Location:
				{
					var result = await CheckStatusAsync<LocationWhenInUse>();
					return result is PermissionStatus.Granted or PermissionStatus.Restricted;
				}

				case SystemPermission.Calendar:
				{
					var result1 = await CheckStatusAsync<CalendarRead>();
					return result1 == PermissionStatus.Granted && await CheckStatusAsync<CalendarWrite>() == PermissionStatus.Granted;
				}

				case SystemPermission.Bluetooth:
				{
					if ((int)Build.VERSION.SdkInt >= 31)
					{
						var result = await CheckStatusAsync<BluetoothSPermission>();
						return result == PermissionStatus.Granted;
					}
					return true;
				}

				default:
					return false;
			}
		}

		/// <summary>
		/// The type name, such as "CalendarRead", is the Preferences key for the denial flag. With
		/// a rationale, the result is simply whether the request returned Granted, and no flag is
		/// written.
		/// </summary>
		private async Task<bool> RequestInternal<TPermission>(bool shouldShowRationale, string rationaleMessage) where TPermission : BasePermission, new()
		{
			var permissionName = typeof(TPermission).Name;
			var status = await CheckStatusAsync<TPermission>();

			if (status is PermissionStatus.Granted or PermissionStatus.Restricted)
			{
				return true;
			}

			if (shouldShowRationale)
			{
				return await RequestPermissionWithRationaleAsync<TPermission>(rationaleMessage) == PermissionStatus.Granted;
			}

			var result = await RequestAsync<TPermission>();

			if (result == PermissionStatus.Denied)
			{
				return await HandleDeniedPermission(permissionName, rationaleMessage);
			}

			return result == PermissionStatus.Granted;
		}

		private async Task<PermissionStatus> RequestPermissionWithRationaleAsync<TPermission>(string rationaleMessage) where TPermission : BasePermission, new()
		{
			await ShowRationaleDialogAsync(rationaleMessage);
			return await RequestAsync<TPermission>();
		}

		/// <summary>
		/// Always returns false. Example: the first denial sets the flag; a second denial shows the
		/// settings dialog. The flag is never cleared here.
		/// </summary>
		private async Task<bool> HandleDeniedPermission(string permissionName, string rationaleMessage)
		{
			if (Preferences.Get(permissionName, false))
			{
				await DeviceExtensions.InvokeOnMainThreadAsync(async () => await TryOpenSettings(rationaleMessage));
				return false;
			}

			Preferences.Set(permissionName, true);
			return false;
		}

		/// <summary>
		/// Awaiting the alert holds back the system prompt until the alert task completes.
		/// </summary>
		private async Task ShowRationaleDialogAsync(string rationaleMessage)
		{
			await DeviceExtensions.InvokeOnMainThreadAsync(async () => await _dialogService.DisplayAlertAsync(_translator["PERMISSIONS.DIALOG.TITLE"],
				rationaleMessage, _translator.Translate("PERMISSIONS.DIALOG.OK", letterCase: LetterCase.AllCaps)));
		}

		/// <summary>
		/// The settings are opened only when the settings button yields true.
		/// </summary>
		private async Task TryOpenSettings(string rationaleMessage)
		{
			var answer = await _dialogService.DisplayAlertAsync(_translator["PERMISSIONS.DIALOG.TITLE"], rationaleMessage,
				_translator.Translate("PERMISSIONS.DIALOG.SETTINGS", letterCase: LetterCase.AllCaps), _translator.Translate("PERMISSIONS.DIALOG.CANCEL", letterCase: LetterCase.AllCaps));

			if (answer)
			{
				_appSettingsLauncher.OpenSettings();
			}
		}
	}

	/// <summary>
	/// Groups both Bluetooth runtime permissions so they are checked and requested as one.
	/// </summary>
	public class BluetoothSPermission : BasePlatformPermission
	{
		public override (string androidPermission, bool isRuntime)[] RequiredPermissions => new[]
		{
			("android.permission.BLUETOOTH_SCAN", true),
			("android.permission.BLUETOOTH_CONNECT", true)
		};
	}
}
