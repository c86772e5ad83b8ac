namespace GalroNex.Pantheon.Models.Models.Centres
{
    /// <summary>
    /// Retrieved viewport information.
    /// </summary>
    public sealed class Viewport
    {
        /// <summary>Initializes a new instance of the <see cref="Viewport"/> class.</summary>
        public Viewport()
        {
            // Both corners start non-null with zero coordinates; a missing corner in incoming JSON
            // leaves them at 0,0 rather than null.
            this.Northeast = new Northeast();
            this.Southwest = new Southwest();
        }

        /// <summary>Gets or sets the northeast.</summary>
        /// <value>The northeast.</value>
        public Northeast Northeast { get; set; }

        /// <summary>Gets or sets the southwest.</summary>
        /// <value>The southwest.</value>
        public Southwest Southwest { get; set; }
    }
}
