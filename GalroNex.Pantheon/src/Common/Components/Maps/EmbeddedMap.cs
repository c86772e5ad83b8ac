namespace GalroNex.Pantheon.Common.Components.Maps
{
    /// <summary>
    /// The map used on Android devices without Google Play services; it holds and reports the same
    /// state as the clustered map.
    /// </summary>
    public sealed class EmbeddedMap : ClusteredMap
    {
        public EmbeddedMap()
            : base(null)
        {
        }
    }
}
