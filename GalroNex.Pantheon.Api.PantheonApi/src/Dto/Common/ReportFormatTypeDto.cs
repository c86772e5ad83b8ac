namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common
{
    /// <summary>
    /// Excel = 0, Pdf = 1 and CSV = 2.
    /// </summary>
    public enum ReportFormatTypeDto
    {
        /// <summary>
        /// Excel format
        /// </summary>
        Excel,

        /// <summary>
        /// Pdf format
        /// </summary>
        Pdf,

        /// <summary>
        /// CSV format
        /// </summary>
        CSV,
        Csv = CSV
    }
}
