namespace GalroNex.Pantheon.Models.Models.Common.Schedule
{
    /// <summary>
    /// Represents a model for an empty slot (time slot without activities)
    /// </summary>
    public class EmptySlot : TimeSlot
    {
        /// <summary>
        /// Adds nothing to TimeSlot; the type alone marks a slot as having no activities.
        /// </summary>
        public EmptySlot()
        { }
    }
}
