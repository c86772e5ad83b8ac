/*
 * Extends the booking search telemetry with the identity, type, quantity and cost of a booked
 * service. The booking total including VAT is kept as text, while the service cost is a decimal.
 */
namespace GalroNex.Pantheon.Diagnostics.Monitoring.Models
{
    public class ServiceTelemetryModel : BookingSearchTelemetryModel
    {
        public string CurrencyIso { get; set; }

        public string BookingTotalIncVAT { get; set; }

        public int ServiceId { get; set; }

        public int ServiceTypeId { get; set; }

        public string ServiceTypeValue { get; set; }

        public int ServiceQuantity { get; set; }

        public decimal ServiceCost { get; set; }
    }
}
