/*
 * Pairs a DateTimeOffset with a text reason for a centre's unavailability.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
	public sealed class CentreUnavailabilityDto
	{
		public DateTimeOffset Date { get; set; }

		public string Reason { get; set; }
	}
}
