namespace GalroNex.Pantheon.Common.Abstractions
{
    /// <summary>
    /// The look of a map: streets or satellite imagery.
    /// </summary>
    public enum MapViewType
    {
        Street,
        Satellite
    }
}
