namespace GalroNex.Pantheon.Models.Models.Centres
{
    /// <summary>The southwest corner of the viewport geographic region.</summary>
    public sealed class Southwest
    {
        /// <summary>Gets or sets the latitude.</summary>
        /// <value>The lat.</value>
        public float Lat { get; set; }

        /// <summary>Gets or sets the longitude.</summary>
        /// <value>The lng.</value>
        public float Lng { get; set; }
    }
}
