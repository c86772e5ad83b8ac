// Result of the time selection picker page: the picked start and end times of day, null when cancelled.
using System;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed class TimeSpanPickerResult
    {
        public (TimeSpan StartTime, TimeSpan EndTime)? SelectionResult { get; set; }
    }
}
