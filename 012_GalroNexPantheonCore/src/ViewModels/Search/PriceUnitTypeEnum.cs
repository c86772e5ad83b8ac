namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    /// <summary>
    /// Keys used by AddServicePageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class PriceUnitTypeEnum
    {
        public const string Hour = nameof(Hour);
        public const string UnitPerHour = nameof(UnitPerHour);
    }
}
