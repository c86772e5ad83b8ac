namespace GalroNex.Pantheon.Common.Components.Maps
{
    /// <summary>
    /// The map used where the map provider is Baidu; it holds and reports the same state as the
    /// clustered map.
    /// </summary>
    public sealed class BaiduMap : ClusteredMap
    {
        public BaiduMap()
            : base(null)
        {
        }
    }
}
