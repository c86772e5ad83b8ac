/*
 * Wraps a list of FileData with an error flag, both set by the caller; Files stays null until
 * assigned.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Files
{
    public sealed class FilesDataInfo
    {
        #region Fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<FileData> _files;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _wasError;

        #endregion

        #region Properties

        /// <summary>
        ///     The Files
        /// </summary>
        public List<FileData> Files
        {
            get => _files;
            set => _files = value;
        }

        /// <summary>
        ///     The WasError
        /// </summary>
        public bool WasError
        {
            get => _wasError;
            // WasError defaults to false and is independent of Files, so a result can carry files
            // and a set error flag at once.
            set => _wasError = value;
        }
        #endregion

    }
}
