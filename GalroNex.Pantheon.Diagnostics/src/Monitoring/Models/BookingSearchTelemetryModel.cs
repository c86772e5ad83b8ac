/*
 * Holds one booking search as settable properties: workspace type, centre and room type each as a
 * numeric id plus a text value, and a string booking id.
 */
namespace GalroNex.Pantheon.Diagnostics.Monitoring.Models
{
    public class BookingSearchTelemetryModel
    {
        public int WorkspaceTypeId { get; set; }
        public string WorkspaceTypeValue { get; set; }
        public string BookingId { get; set; }
        public int CentreId { get; set; }
        public string CentreName { get; set; }
        public int RoomTypeId { get; set; }
        public string RoomTypeValue { get; set; }
    }
}
