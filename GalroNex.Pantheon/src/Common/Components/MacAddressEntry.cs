// MacAddressEntry: one two-character box of a device (MAC) address, used by MacAddressCustomEntry and drawn by GalroNex.Pantheon.Droid's MacAddressEntryRenderer.
using System;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// Entry that tells its owner when backspace is pressed with the cursor at the start of the
    /// text, so focus can go back to the previous box.
    /// </summary>
    public sealed class MacAddressEntry : Entry
    {
        public event EventHandler OnBackspace;

        /// <summary>
        /// Called by the platform renderer on a backspace at cursor position 0.
        /// </summary>
        public void OnBackspacePressed(object sender, EventArgs e)
        {
            OnBackspace?.Invoke(sender ?? this, e ?? EventArgs.Empty);
        }
    }
}
