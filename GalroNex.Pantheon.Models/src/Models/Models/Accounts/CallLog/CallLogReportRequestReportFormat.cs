/*
 * Output formats a call log report can be produced in.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.CallLog
{
    public enum CallLogReportRequestReportFormat
    {
        Excel = 0,
        PDF
    }
}
