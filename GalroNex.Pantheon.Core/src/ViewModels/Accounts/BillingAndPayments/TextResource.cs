namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments
{
    /// <summary>
    /// Keys used by AddMissingCardBillingAddressPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class TextResource
    {
        public const string Pantheon_AddMissingCardBillingAddress_PhoneNumber_Error = nameof(Pantheon_AddMissingCardBillingAddress_PhoneNumber_Error);
        public const string Pantheon_Country_Picker_Title = nameof(Pantheon_Country_Picker_Title);
        public const string Pantheon_LeaveConfirmation_Title = nameof(Pantheon_LeaveConfirmation_Title);
        public const string Pantheon_PickerSelectionMode_Single = nameof(Pantheon_PickerSelectionMode_Single);
        public const string Pantheon_Search_Title = nameof(Pantheon_Search_Title);
        public const string Pantheon_State_Picker_Title = nameof(Pantheon_State_Picker_Title);
    }
}
