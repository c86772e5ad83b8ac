namespace GalroNex.Pantheon.Core.ViewModels.Search.Membership
{
    /// <summary>
    /// Keys used by AddMembershipPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class Label
    {
        public const string BenefitConvenient_Description = nameof(BenefitConvenient_Description);
        public const string BenefitConvenient_Title = nameof(BenefitConvenient_Title);
        public const string BenefitOneCommunity_Description = nameof(BenefitOneCommunity_Description);
        public const string BenefitOneCommunity_Title = nameof(BenefitOneCommunity_Title);
        public const string BenefitOneDestination_Description = nameof(BenefitOneDestination_Description);
        public const string BenefitOneDestination_Title = nameof(BenefitOneDestination_Title);
        public const string BuyMembershipPageAlreadyMember_Error = nameof(BuyMembershipPageAlreadyMember_Error);
        public const string MembershipNeedsCompanySetupMessage = nameof(MembershipNeedsCompanySetupMessage);
        public const string MembershipNeedsCompanySetupPopup_Cancel = nameof(MembershipNeedsCompanySetupPopup_Cancel);
        public const string MembershipNeedsCompanySetupPopup_Confirm = nameof(MembershipNeedsCompanySetupPopup_Confirm);
        public const string MembershipNeedsCompanySetupPopup_Message = nameof(MembershipNeedsCompanySetupPopup_Message);
    }
}
