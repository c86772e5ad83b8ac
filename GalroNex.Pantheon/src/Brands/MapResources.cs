/*
 * Collects the image addresses of the map markers as string constants: the default and hover pins,
 * the starting-point pin, and the cluster markers with their hover forms.
 */
namespace GalroNex.Pantheon.Brands
{
    /// <summary>
    /// Being const, these values are copied into calling assemblies at compile time, so callers
    /// must be rebuilt after a change.
    /// </summary>
    public class MapResources
    {
        public const string MAP_MARKER = "https://assets.example/image/upload/v1601061435/CustomerPortal/Spaces/map/v3/map-pointer.svg";
        public const string MAP_HOVER_MARKER = "https://assets.example/image/upload/v1601061435/CustomerPortal/Spaces/map/v3/map-pointer-hover.svg";
        public const string MAP_STARTING_POINT_MARKER = "https://assets.example/image/upload/v1601061435/CustomerPortal/Spaces/map/v3/startingpoint.svg";
        public const string MAP_CLASTER_MARKER = "https://assets.example/image/upload/v1601061435/CustomerPortal/Spaces/map/v3/cluster.svg";
        public const string MAP_HOVER_CLASTER_MARKER = "https://assets.example/image/upload/v1601061435/CustomerPortal/Spaces/map/v3/cluster-hover.svg";
        /// <summary>
        /// The two embedded variants use the same cluster and cluster-hover images, differing only
        /// by extra parameters in the path.
        /// </summary>
        public const string EMBEDDED_MAP_CLASTER_MARKER = "https://assets.example/image/upload/f_auto,q_auto,h_40,w_40/v1601061435/CustomerPortal/Spaces/map/v3/cluster.svg";
        public const string EMBEDDED_HOVER_CLASTER_MARKER = "https://assets.example/image/upload/f_auto,q_auto,h_40,w_40/v1601061435/CustomerPortal/Spaces/map/v3/cluster-hover.svg";
    }

}
