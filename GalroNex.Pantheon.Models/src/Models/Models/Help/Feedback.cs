namespace GalroNex.Pantheon.Models.Models.Help
{
    /// <summary>
    /// Unset properties default to null text and no contact consent.
    /// </summary>
    public class Feedback
    {
        /// <summary>
        /// Feedback text
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// If customer can be contacted
        /// </summary>
        public bool CanContactCustomer { get; set; }
    }
}
