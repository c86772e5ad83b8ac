/*
 * Report formats 0 to 2; XLSX and Xls both equal Excel (0).
 */
namespace GalroNex.Pantheon.Models.Models.Enums
{
    public enum ReportFormatType
    {
        Excel = 0,
        Pdf = 1,        
        CSV = 2,
        Csv = CSV,
        XLSX = Excel,
        Xls = Excel
    }
}
