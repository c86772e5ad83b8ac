namespace GalroNex.Pantheon.Common.Effects
{
    public delegate void TouchActionEventHandler(object sender, TouchActionEventArgs args);
}
