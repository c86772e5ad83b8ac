namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by AddCreditDebitCardPageViewModel and ReviewBookingPageViewModel.OtherDraftConfirmation: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class ApiConstants
    {
        public const string AdviceHandleType = nameof(AdviceHandleType);
        public const string BaseUriMobileApi = nameof(BaseUriMobileApi);
        public const string HccResultUrlKeyword = nameof(HccResultUrlKeyword);
        public const string HccSuccessUrlKeyword = nameof(HccSuccessUrlKeyword);
    }
}
