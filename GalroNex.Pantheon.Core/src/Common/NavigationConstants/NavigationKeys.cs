namespace GalroNex.Pantheon.Core.Common.NavigationConstants
{
    /// <summary>
    /// Navigation parameter names the start and end time picker reads; each key is the member's
    /// own name.
    /// </summary>
    public static class NavigationKeys
    {
        public const string StarAndEndTimePickerParameter = nameof(StarAndEndTimePickerParameter);
        public const string TitleParameter = nameof(TitleParameter);
    }
}
