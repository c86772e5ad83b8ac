namespace GalroNex.Pantheon.Core.Common.Abstractions.DependencyServiceInterfaces
{
    /// <summary>
    /// The phone's location settings, reached through the DependencyService.
    /// </summary>
    public interface ILocation
    {
        /// <summary>
        /// Opens the location settings; false when they could not be opened.
        /// </summary>
        bool OpenSettings();
    }
}
