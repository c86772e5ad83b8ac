/*
 * Adapts the Android dialog cancel callback to a .NET Action so callers can pass a lambda; a null
 * action makes cancelling a no-op.
 */
using Android.Content;
using Android.Runtime;
using System;

namespace GalroNex.Pantheon.Droid.Utils
{
    public class DialogOnCancelListener : Java.Lang.Object, IDialogInterfaceOnCancelListener
    {
        private readonly Action _onCancel;

        public DialogOnCancelListener(Action onCancel)
        {
            _onCancel = onCancel;
        }

        public void OnCancel(IDialogInterface dialog) => _onCancel?.Invoke();
    }
}
