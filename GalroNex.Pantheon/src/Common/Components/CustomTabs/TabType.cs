namespace GalroNex.Pantheon.Common.Components.CustomTabs
{
    /// <summary>
    /// Fixed tabs share the width of the host; scrollable tabs keep their own width and scroll.
    /// </summary>
    public enum TabType
    {
        Fixed,
        Scrollable
    }
}
