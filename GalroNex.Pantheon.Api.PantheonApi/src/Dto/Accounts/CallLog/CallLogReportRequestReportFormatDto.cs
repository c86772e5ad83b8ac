/*
 * Output format for a requested call log report: Excel (0) or PDF (1).
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.CallLog
{
    public enum CallLogReportRequestReportFormatDto
    {
        Excel,
        PDF
    }
}
