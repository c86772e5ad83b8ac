/*
 * Call log report formats; Excel (0) is the default.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.CallLogs
{
    public enum CallLogReportRequestReportFormat
    {
        Excel = 0,
        PDF = 1
    }
}
