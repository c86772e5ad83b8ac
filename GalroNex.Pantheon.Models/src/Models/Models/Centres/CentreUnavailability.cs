/*
 * One unavailable date for a centre, with its reason.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Centres;

public sealed class CentreUnavailability
{
	public DateTimeOffset Date { get; set; }

	public string Reason { get; set; }
}
