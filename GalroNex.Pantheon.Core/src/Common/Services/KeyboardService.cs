/*
 * Keeps the latest keyboard state and reports changes to subscribers. RaiseKeyboardToggled updates
 * all three properties and then fires KeyboardToggled with the same values, while
 * SetKeyboardHeight changes only the height and notifies no one.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using System;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public sealed class KeyboardService : IKeyboardService
    {
        /// <inheritdoc />
        public bool IsKeyboardVisible { get; private set; } = false;

        /// <inheritdoc />
        public double KeyboardHeight { get; private set; } = 0;

        /// <inheritdoc />
        public bool IsHardKeyboardHidden { get; private set; } = true;

        /// <inheritdoc />
        public event Action<double, bool> KeyboardToggled;

        /// <inheritdoc />
        public void RaiseKeyboardToggled(double keyboardHeight, bool visible)
        {
            KeyboardHeight = keyboardHeight;
            // Any toggle report sets this to false, even when visible is false, and nothing here
            // sets it back to true.
            IsHardKeyboardHidden = false;
            IsKeyboardVisible = visible;
            // State is updated before the event fires, so handlers that read the properties see
            // the new values.
            KeyboardToggled?.Invoke(keyboardHeight, visible);
        }

        /// <inheritdoc />
        public void SetKeyboardHeight(double keyboardHeight)
        {
            KeyboardHeight = keyboardHeight;
        }
    }
}
