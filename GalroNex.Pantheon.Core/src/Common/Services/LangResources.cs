namespace GalroNex.Pantheon.Core.Common.Services
{
    /// <summary>
    /// Translation keys of the attachment picker texts.
    /// </summary>
    internal static class LangResources
    {
        public const string AddFile = "ATTACHMENTS.ADD_FILE";
        public const string Attachment = "ATTACHMENTS.ATTACHMENT";
        public const string AttachmentHint = "ATTACHMENTS.HINT";
        public const string AttachmentsError = "ATTACHMENTS.ERROR";
        public const string ChooseFiles = "ATTACHMENTS.CHOOSE_FILES";
        public const string MoreAttachment = "ATTACHMENTS.MORE_ATTACHMENT";
        public const string MoreAttachments = "ATTACHMENTS.MORE_ATTACHMENTS";
    }
}
