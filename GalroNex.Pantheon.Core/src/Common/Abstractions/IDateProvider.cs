/*
 * Supplies reference dates; note that Today is a DateTimeOffset while Now, Tomorrow and
 * NextWorkingDay are DateTime.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using System;

    public interface IDateProvider
    {
        DateTime NextWorkingDay { get; }
        DateTime Now { get; }
        DateTimeOffset Today { get; }
        DateTime Tomorrow { get; }
    }
}
