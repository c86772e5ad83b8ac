namespace GalroNex.Pantheon.Common.Effects
{
    /// <summary>
    /// The stage of a touch that TouchTrackingEffect reports.
    /// </summary>
    public enum TouchActionType
    {
        Pressed,
        Moved,
        Released,
        Cancelled
    }
}
