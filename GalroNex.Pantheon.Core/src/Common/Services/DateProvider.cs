/*
 * Supplies clock values: Today is UTC, the rest local; NextWorkingDay moves a Saturday or Sunday
 * tomorrow forward to Monday.
 */
using System;
using GalroNex.Pantheon.Core.Common.Abstractions;

#nullable enable

namespace GalroNex.Pantheon.Core.Common.Services;

public sealed class DateProvider : IDateProvider
{
	public DateTimeOffset Today => DateTimeOffset.UtcNow;
	public DateTime Tomorrow => DateTime.Today.AddDays(1);

	public DateTime NextWorkingDay =>
		Tomorrow.DayOfWeek switch
		{
			DayOfWeek.Saturday => Tomorrow.AddDays(2),
			DayOfWeek.Sunday => Tomorrow.AddDays(1),
			_ => Tomorrow
		};

	public DateTime Now => DateTime.Now;
}
