/*
 * Groups service reservations under one category and builds a display label from the category name
 * and the total quantity.
 */
namespace GalroNex.Pantheon.Models.Models.TemporaryReservation;

using System.Collections.Generic;
using System.Linq;

public sealed class GroupedServiceReservation
{
    public string Name
    {
        get
        {
            // Null or empty Services leaves just CategoryName; otherwise quantities 2 and 3 give
            // "Drinks (5)".
            if (Services?.Any() == true)
            {
                return $"{CategoryName} ({Services.Sum(a => a.Quantity)})";
            }

            return CategoryName;
        }
    }

    public int? CategoryId { get; set; }

    public string CategoryName { get; set; }

    public IEnumerable<ServiceReservation> Services { get; set; }
}
