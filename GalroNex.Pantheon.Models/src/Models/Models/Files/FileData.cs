/*
 * Describes one file: its MIME type, name, path, declared length, raw bytes and a validity flag.
 * FilesDataInfo groups these into a list. Every property passes its value straight to its field.
 * The class never works out ContentType, ContentLength or IsValidFile itself, so the code that
 * fills the object decides all three.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Files
{
    public sealed class FileData
    {
        // The document MIME types the file pickers filter on: Word (.doc, .docx) and PDF.
        public const string ContentType_DOC = "application/msword";
        public const string ContentType_DOCX = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
        public const string ContentType_PDF = "application/pdf";

        #region Fields
        /// <summary>
        /// Like every backing field here, this is hidden from debugger views so each value appears
        /// once, under its property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _contentType;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _fileName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long? _contentLength;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _content;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _filePath;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isValidFile;

        #endregion

        #region Properties

        /// <summary>
        ///     The ContentType
        /// </summary>
        public string ContentType
        {
            get => _contentType;
            set => _contentType = value;
        }

        /// <summary>
        ///     The FileName
        /// </summary>
        public string FileName
        {
            get => _fileName;
            set => _fileName = value;
        }

        /// <summary>
        ///     The ContentLength
        /// </summary>
        public long? ContentLength
        {
            get => _contentLength;
            // ContentLength is nullable and stored apart from Content, so null means no length was
            // supplied. Nothing keeps it equal to Content.Length when either one is assigned.
            set => _contentLength = value;
        }

        /// <summary>
        ///     Gets / sets the Content
        /// </summary>
        public byte[] Content
        {
            get => _content;
            // The setter stores the array reference itself, not a copy, so later writes through
            // the caller's reference show up in Content.
            set => _content = value;
        }

        /// <summary>
        ///     The FilePath
        /// </summary>
        public string FilePath
        {
            get => _filePath;
            set => _filePath = value;
        }

        /// <summary>
        ///     The IsValidFile
        /// </summary>
        public bool IsValidFile
        {
            get => _isValidFile;
            // IsValidFile defaults to false and is only ever what a caller assigns; nothing here
            // inspects the content or the type.
            set => _isValidFile = value;
        }
        #endregion
    }
}
