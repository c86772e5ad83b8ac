namespace GalroNex.Pantheon.Models.Models.Documents
{
    /// <summary>
    /// Represents document category
    /// </summary>
    public sealed class DocumentCategory
    {
        /// <summary>
        /// Gets or sets the category title
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the document category type
        /// </summary>
        public DocumentType DocumentType { get; set; }
    }
}
