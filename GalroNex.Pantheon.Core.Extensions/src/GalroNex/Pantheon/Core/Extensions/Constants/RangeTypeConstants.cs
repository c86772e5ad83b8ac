namespace GalroNex.Pantheon.Core.Extensions.Constants
{
    /// <summary>
    /// Values of CreateSlotsRequestDto.RangeType: end after a number of occurrences, or by a date.
    /// </summary>
    public static class RangeTypeConstants
    {
        public const string After = "After";
        public const string ByDate = "ByDate";
    }
}
