namespace GalroNex.Pantheon.Core.Extensions.Constants
{
    /// <summary>
    /// Values of CreateSlotsRequestDto.DailyType.
    /// </summary>
    public static class DailyType
    {
        public const string EveryDay = "EveryDay";
        public const string EveryWeekDay = "EveryWeekDay";
    }
}
