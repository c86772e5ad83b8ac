/*
 * Reports a validity flag plus an error message and code, each stored as given.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.FiscalStatus
{
    public sealed class TaxNumberValidationResponse
    {
        #region Fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isValid;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _errorMessage;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _errorCode;

        #endregion

        #region Properties

        /// <summary>
        ///     The IsValid
        /// </summary>
        public bool IsValid {
            get => _isValid;
            // IsValid defaults to false, so a response whose flag was never set reads as invalid.
            set => _isValid = value;
        }

        /// <summary>
        ///     The ErrorMessage
        /// </summary>
        public string ErrorMessage
        {
            get => _errorMessage;
            set => _errorMessage = value;
        }

        /// <summary>
        ///     The ErrorCode
        /// </summary>
        public string ErrorCode
        {
            get => _errorCode;
            // ErrorMessage and ErrorCode are independent of IsValid and of each other. Nothing
            // clears them when IsValid is true.
            set => _errorCode = value;
        }
        #endregion

    }
}
