namespace GalroNex.Pantheon.Models.Models.Centres
{
    /// <summary>Starting point details.</summary>
    public sealed class StartingPointDetails
    {
        /// <summary>Initializes a new instance of the <see cref="StartingPointDetails"/> class.</summary>
        public StartingPointDetails()
        {
            // Geometry starts non-null so callers can read or set its location and viewport
            // without a null check; a JSON payload with an explicit null for geometry still
            // replaces it.
            this.Geometry = new StartingPointGeometry();
        }

        /// <summary>Gets or sets the address format.</summary>
        /// <value>The address format.</value>
        public string FormattedAddress { get; set; }

        /// <summary>Gets or sets the geometry.</summary>
        /// <value>The geometry.</value>
        public StartingPointGeometry Geometry { get; set; }

        /// <summary>Gets or sets the place identifier.</summary>
        /// <value>The place identifier.</value>
        public string PlaceId { get; set; }
    }
}
