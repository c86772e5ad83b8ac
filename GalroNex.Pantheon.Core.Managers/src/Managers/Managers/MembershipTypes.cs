namespace GalroNex.Pantheon.Core.Managers.Managers
{
    /// <summary>
    /// Membership type ids the membership type filter options pair up.
    /// </summary>
    internal enum MembershipTypes
    {
        FixedTerm = 1,
        MasterAgreement = 2,
        FlexiblePlan = 3,
        FlexiblePlanPresigned = 4,
        CoworkingCornerLiteAgereement = 5,
        LandingCornerFixTermLite = 6,
        CoworkingDesk = 7,
        LandingDesk = 8,
        Locations = 9,
        TravelPlan = 10,
        TravelPlanAgreement = 11,
        Offers = 12
    }
}
