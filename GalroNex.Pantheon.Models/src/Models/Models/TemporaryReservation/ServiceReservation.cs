/*
 * Describes one requested service within a reservation slot, with its delivery times, start and
 * end time, quantity, delivery type, price and local price, an optional sale id and its category
 * id and name.
 */
namespace GalroNex.Pantheon.Models.Models.TemporaryReservation;

using System.Collections.Generic;

using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common;

public sealed class ServiceReservation
{
    public string DisplayName
    {
        get
        {
            // Quantity 3 gives "Name x 3"; zero or negative quantities show the name alone.
            if (Quantity >= 1)
            {
                return $"{Name} x {Quantity}";
            }

            return Name;
        }
    }

    public int ServiceId { get; set; }

    public string Name { get; set; }

    public List<string> DeliveryTimes { get; set; }

    public string StartTime { get; set; }

    public string EndTime { get; set; }

    public int Quantity { get; set; }

    public IdNamePair ServiceDeliveryType { get; set; }

    public Price Price { get; set; }

    public Price LocalPrice { get; set; }

    public int? ServiceSaleId { get; set; }

    public string CategoryName { get; set; }

    public int? CategoryId { get; set; }
}
