// Stand-in for Microsoft.AppCenter.Crashes' ErrorAttachmentLog (not served by any registry here): only the members this app calls.
namespace Microsoft.AppCenter.Crashes
{
    /// <summary>
    /// A file sent with an error report.
    /// </summary>
    public class ErrorAttachmentLog
    {
        private ErrorAttachmentLog(byte[] data, string fileName, string contentType)
        {
            Data = data;
            FileName = fileName;
            ContentType = contentType;
        }

        public byte[] Data { get; }

        public string FileName { get; }

        public string ContentType { get; }

        /// <summary>
        /// Like the SDK, gives null (no attachment) when there is no data or no content type.
        /// </summary>
        public static ErrorAttachmentLog AttachmentWithBinary(byte[] data, string fileName, string contentType)
        {
            if (data == null || string.IsNullOrEmpty(contentType))
            {
                return null;
            }

            return new ErrorAttachmentLog(data, fileName, contentType);
        }
    }
}
