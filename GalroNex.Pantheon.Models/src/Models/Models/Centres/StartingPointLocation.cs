namespace GalroNex.Pantheon.Models.Models.Centres
{
    /// <summary>Starting point location information.</summary>
    public sealed class StartingPointLocation
    {
        /// <summary>Gets or sets the latitude.</summary>
        /// <value>The lat.</value>
        public float Lat { get; set; }

        /// <summary>Gets or sets the longitude.</summary>
        /// <value>The lng.</value>
        public float Lng { get; set; }
    }
}
