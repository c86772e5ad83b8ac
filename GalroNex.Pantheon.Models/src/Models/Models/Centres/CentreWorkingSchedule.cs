/*
 * Summarises a centre's booking availability: whether a slot exists, the next slot in UTC and in a
 * second form, and the dates it is unavailable.
 */
namespace GalroNex.Pantheon.Models.Models.Centres;

using System;
using System.Collections.Generic;

public sealed class CentreWorkingSchedule
{
	public int CentreNumber { get; set; }

	public bool HasAvailableSlot { get; set; }

	public DateTimeOffset NextAvailableSlotUtc { get; set; }

	public DateTimeOffset NextAvailableSlot { get; set; }

	public IList<CentreUnavailability> Unavailability { get; set; }
}
