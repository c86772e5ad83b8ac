/*
 * Renders MacAddressEntry so that focusing the field puts the cursor after its last character. A
 * backspace pressed with the cursor at position 0 is reported to the element through
 * OnBackspacePressed.
 */
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using Java.Lang;
using GalroNex.Pantheon.Common.Components;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Button = Android.Widget.Button;
using GalroNex.Pantheon.Droid.Renderers;

[assembly: ExportRenderer(typeof(MacAddressEntry), typeof(MacAddressEntryRenderer))]

namespace GalroNex.Pantheon.Droid.Renderers
{
    public class MacAddressEntryRenderer : EntryRenderer
    {
        public MacAddressEntryRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                Control.FocusChange += (s, ev) =>
                {
                    if (Control.HasFocus)
                    {
                        // Posted, so the selection is applied after the current focus handling has
                        // run.
                        Control.Post(() =>
                        {
                            Control.SetSelection(Control.Text.Length);
                        });
                    }
                };
            }
        }

        public override bool DispatchKeyEvent(KeyEvent e)
        {
            if (e.Action == KeyEventActions.Down && e.KeyCode == Keycode.Del)
            {
                var mac = (MacAddressEntry)this.Element;

                // At position 0 the native delete removes nothing, so the element is notified. The
                // key event still goes to the base handler afterwards.
                if (mac.CursorPosition == 0)
                {
                    mac.OnBackspacePressed(mac, null);
                }
            }
            return base.DispatchKeyEvent(e);
        }
    }
}
