namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    /// <summary>
    /// Keys used by SubmitEnquiryPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class ViewModelLanguageKeys
    {
        public const string ErrorTextEmailInvalid = nameof(ErrorTextEmailInvalid);
        public const string HintTypeLocationOrCentre = nameof(HintTypeLocationOrCentre);
        public const string NumberOfPeople = nameof(NumberOfPeople);
        public const string StartTime = nameof(StartTime);
        public const string Type = nameof(Type);
    }
}
