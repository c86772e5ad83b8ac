/*
 * Handles a Bluetooth permission request by making sure the device's Bluetooth adapter is switched
 * on. It returns false at once in three cases: the request is not for Bluetooth, there is no
 * adapter, or the current activity is not MainActivity. It returns true when the adapter is
 * already enabled. Otherwise it shows the system prompt to enable Bluetooth from MainActivity and
 * returns a task that a one-shot listener completes when the activity reports a result.
 */
using Android.Bluetooth;
using Android.Content;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Models.Models.Enums;

namespace GalroNex.Pantheon.Droid.Services;

public class BluetoothProvider : IBluetoothProvider
{
    /// <summary>
    /// Request code passed with the enable-Bluetooth intent to StartActivityForResult.
    /// </summary>
    private const int REQUEST_ENABLE_BT = 2;

    public Task<bool> RequestPermission(SystemPermission systemPermission, string rationaleMessage, bool showAlert = true, IStateHandler stateHandler = null)
    {
        if (systemPermission == SystemPermission.Bluetooth)
        {
            var btManager = Android.App.Application.Context.GetSystemService(Context.BluetoothService) as BluetoothManager;
            if (btManager?.Adapter == null)
                return Task.FromResult(false);

            if (btManager.Adapter.IsEnabled)
                return Task.FromResult(true);

            if (Xamarin.Essentials.Platform.CurrentActivity is MainActivity mainActivity)
            {
                // The listener subscribes before the prompt is started, so a result raised right
                // after StartActivityForResult is still caught.
                var listener = new ActivityResultListener(mainActivity);
                Intent enableBtIntent = new Intent(BluetoothAdapter.ActionRequestEnable);
                mainActivity.StartActivityForResult(enableBtIntent, REQUEST_ENABLE_BT);
                return listener.Task;
            }
        }

        return Task.FromResult(false);
    }

    /// <summary>
    /// Bridges MainActivity's ActivityResult event to a task; the first result it receives
    /// completes the task.
    /// </summary>
    private sealed class ActivityResultListener
    {
        private MainActivity _activity;
        public Task<bool> Task => _complete.Task;
        private readonly TaskCompletionSource<bool> _complete = new();

        public ActivityResultListener(MainActivity activity)
        {
            _activity = activity;
            _activity.ActivityResult += OnActivityResult;
        }

        /// <summary>
        /// Unsubscribes and drops the activity reference on the first result, so later results are
        /// ignored. Ok gives true and any other result code gives false.
        /// </summary>
        private void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
            if (_activity != null)
            {
                _activity.ActivityResult -= OnActivityResult;
                _activity = null;
            }

            if (resultCode == Android.App.Result.Ok)
            {
                _complete.TrySetResult(true);
                return;
            }

            _complete.TrySetResult(false);
        }
    }
}
