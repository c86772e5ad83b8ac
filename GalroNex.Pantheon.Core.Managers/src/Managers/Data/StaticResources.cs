namespace GalroNex.Pantheon.Core.Managers.Data
{
    /// <summary>
    /// Translation keys the managers pass to the translator.
    /// </summary>
    internal static class StaticResources
    {
        public const string UnknownErrorPleaseTryAgainLaterKey = "UnknownErrorPleaseTryAgainLater";
        public const string EnterPostTownCityValidationErrorKey = "EnterPostTownCityValidationError";
        public const string EnterLocationAddressLine1ValidationErrorKey = "EnterLocationAddressLine1ValidationError";
        public const string EnterPostCodeValidationErrorKey = "EnterPostCodeValidationError";
    }
}
