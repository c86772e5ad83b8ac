namespace GalroNex.Pantheon.Models.Models.Centres
{
    using System;

    /// <summary>Opening hours definition.</summary>
    public sealed class OpeningHours
    {
        /// <summary>Gets or sets the identifier.</summary>
        public string Id { get; set; }

        /// <summary>Gets or sets the closing time.</summary>
        public DateTime? ClosingTime { get; set; }

        /// <summary>Gets or sets the day of week identifier.</summary>
        public string DayOfWeekId { get; set; }

        /// <summary>Gets or sets the name.</summary>
        public string Name { get; set; }

        /// <summary>Gets or sets the opening time.</summary>
        public DateTime? OpeningTime { get; set; }

        /// <summary>Gets or sets the order.</summary>
        public int? Order { get; set; }

        /// <summary>Gets or sets a value indicating whether this instance is deleted.</summary>
        /// <value>True if this instance is deleted, false if not.</value>
        public bool IsDeleted { get; set; }
    }
}
