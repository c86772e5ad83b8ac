namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile.CallManagment
{
    /// <summary>
    /// Keys used by CallDivertEditPhonePageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class RegexUtils
    {
        public const string PhoneNumbersPattern = @"[^\d+]";
    }
}
