namespace GalroNex.Pantheon.Common.Components.NavigationBar
{
    /// <summary>
    /// The glyph the navigation bar shows for going back: an arrow, or an X for closing.
    /// </summary>
    public enum BackButtonStyle
    {
        Arrow,
        X
    }
}
