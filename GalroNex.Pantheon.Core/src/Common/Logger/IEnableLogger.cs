namespace GalroNex.Pantheon.Core.Common.Logger
{
    /// <summary>
    /// Marks a class that logs through the shared logging service with this.Log().
    /// </summary>
    public interface IEnableLogger
    {
    }
}
