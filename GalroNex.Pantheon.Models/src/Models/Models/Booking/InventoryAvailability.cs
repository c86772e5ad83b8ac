/*
 * States an inventory type id with its from and to time bounds.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Booking
{
    public sealed class InventoryAvailability
	{
		public int InventoryTypeId { get; set; }
		public DateTime From { get; set; }
		public DateTime To { get; set; }
	}
}
