namespace GalroNex.Pantheon.Core.Managers.Managers
{
    /// <summary>
    /// Translation keys of the membership filter options.
    /// </summary>
    internal static class Translations
    {
        public const string Membership_General = nameof(Membership_General);
        public const string Membership_MembershipType_Offers = nameof(Membership_MembershipType_Offers);
        public const string Membership_TypeTitle_Corners = nameof(Membership_TypeTitle_Corners);
        public const string Membership_TypeTitle_Desks = nameof(Membership_TypeTitle_Desks);
        public const string Membership_TypeTitle_FixedTerm = nameof(Membership_TypeTitle_FixedTerm);
        public const string Membership_TypeTitle_FlexiblePlan = nameof(Membership_TypeTitle_FlexiblePlan);
        public const string Membership_TypeTitle_Locations = nameof(Membership_TypeTitle_Locations);
        public const string Membership_TypeTitle_TravelPlan = nameof(Membership_TypeTitle_TravelPlan);
        public const string Membership_EntitlementMonth_Business = nameof(Membership_EntitlementMonth_Business);
        public const string Membership_EntitlementMonth_Enterprise = nameof(Membership_EntitlementMonth_Enterprise);
        public const string Membership_EntitlementMonth_NotEligible = nameof(Membership_EntitlementMonth_NotEligible);
        public const string Membership_EntitlementMonth_Unlimited = nameof(Membership_EntitlementMonth_Unlimited);
    }
}
