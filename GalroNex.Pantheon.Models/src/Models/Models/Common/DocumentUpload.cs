/*
 * Carries only the identifier of an uploaded document.
 */
namespace GalroNex.Pantheon.Models.Models.Common
{
    public sealed class DocumentUpload
    {
        public string DocumentId { get; set; }
    }
}
