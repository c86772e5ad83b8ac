/*
 * Plain data holder pairing a title string with a DocumentType value.
 */
namespace GalroNex.Pantheon.Core.Domain.Models.Documents
{
    public class DocumentCategory
    {
        public string Title { get; set; }

        public DocumentType DocumentType { get; set; }
    }
}
