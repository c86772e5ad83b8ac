namespace GalroNex.Pantheon.Models.Constants
{
    public enum LocalizationResourceKey
    {
        CallLogsFilterFolderReported,
        CallLogsFilterFolderTimeRange
    }
}
