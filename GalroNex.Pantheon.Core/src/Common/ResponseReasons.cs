// Status codes a locally built ResponseData is given (used only by FiscalDataPickerService).
namespace GalroNex.Pantheon.Core.Common
{
    /// <summary>
    /// Status codes of results made in the app rather than received from the server.
    /// </summary>
    public static class ResponseReasons
    {
        /// <summary>
        /// A successful result.
        /// </summary>
        public const int Success = 200;
    }
}
