namespace GalroNex.Pantheon.Models.Models.Centres
{
    /// <summary>Starting point geometry information.</summary>
    public sealed class StartingPointGeometry
    {
        /// <summary>Initializes a new instance of the <see cref="StartingPointGeometry"/> class.</summary>
        public StartingPointGeometry()
        {
            // Location and viewport are created up front so a freshly built geometry always has
            // zeroed coordinates rather than null, which code reading Lat and Lng directly depends
            // on.
            this.Location = new StartingPointLocation();
            // A new Viewport also builds both corners, so the whole chain down to each corner is
            // non-null.
            this.Viewport = new Viewport();
        }

        /// <summary>Gets or sets the location.</summary>
        /// <value>The location.</value>
        public StartingPointLocation Location { get; set; }

        /// <summary>Gets or sets the type of the location.</summary>
        /// <value>The type of the location.</value>
        public string LocationType { get; set; }

        /// <summary>Gets or sets the viewport.</summary>
        /// <value>The viewport.</value>
        public Viewport Viewport { get; set; }
    }
}
