namespace GalroNex.Pantheon.Core.Extensions.Constants
{
    /// <summary>
    /// Values of CreateSlotsRequestDto.RecurrenceType.
    /// </summary>
    public static class RecurrenceTypeConstants
    {
        public const string Daily = "Daily";
        public const string Weekly = "Weekly";
        public const string Monthly = "Monthly";
    }
}
