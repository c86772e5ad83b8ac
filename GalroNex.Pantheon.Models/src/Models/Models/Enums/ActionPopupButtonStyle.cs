/*
 * Two styles for action popup buttons; RegularWhite and LightOrange only alias them.
 */
namespace GalroNex.Pantheon.Models.Models.Enums
{
    /// <summary>
    /// Starts at 1; SecondaryButtonStyle is 2.
    /// </summary>
    public enum ActionPopupButtonStyle
    {
        PrimaryButtonStyle = 1,
        SecondaryButtonStyle,
        RegularWhite = SecondaryButtonStyle,
        LightOrange = PrimaryButtonStyle,
    }
}
