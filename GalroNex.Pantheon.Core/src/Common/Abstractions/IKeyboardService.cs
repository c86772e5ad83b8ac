/*
 * Keyboard state with height and visibility, and a toggle event taking the height and a visible
 * flag.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using System;

    public interface IKeyboardService
    {
        bool IsHardKeyboardHidden { get; }
        bool IsKeyboardVisible { get; }
        double KeyboardHeight { get; }

        event Action<double, bool> KeyboardToggled;

        /// <summary>
        /// Raising is public, so platform code can fire KeyboardToggled through the interface.
        /// </summary>
        void RaiseKeyboardToggled(double keyboardHeight, bool visible);
        void SetKeyboardHeight(double keyboardHeight);
    }
}
