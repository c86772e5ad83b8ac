/*
 * Manual or bulk; Editable equals Manual and Automatic equals Bulk.
 */
namespace GalroNex.Pantheon.Diagnostics.Monitoring.Enums
{
    public enum UploadType
    {
        Manual,
        Bulk,
        Editable = Manual,
        Automatic = Bulk
    }
}
