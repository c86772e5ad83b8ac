namespace GalroNex.Pantheon.Models.Models.Help
{
    /// <summary>
    /// Plain data holder with no validation or logic of its own. Every text property may be null,
    /// and UseAlternativePage is false unless set.
    /// </summary>
    public sealed class DescriptionTemplateLink
    {
        /// <summary>
        /// Indicates if the alternative mobile page should be used.
        /// </summary>
        public bool UseAlternativePage { get; set; }

        /// <summary>
        /// The URL of the page on the web.
        /// </summary>
        public string? WebPageUrl { get; set; }

        /// <summary>
        /// The name of the page on Mobile.
        /// </summary>
        public string? MobilePageName { get; set; }

        /// <summary>
        /// The name of an alternative mobile page.
        /// </summary>
        public string? AlternativeMobilePageName { get; set; }

        /// <summary>
        /// The start text of the link.
        /// </summary>
        public string? LinkStart { get; set; }

        /// <summary>
        /// The end text of the link.
        /// </summary>
        public string? LinkEnd { get; set; }

    }
}
