namespace GalroNex.Pantheon.Core.ViewModels.Accounts
{
    /// <summary>
    /// Keys used by MembershipsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class Labels
    {
        public const string Asc = nameof(Asc);
        public const string Desc = nameof(Desc);
        public const string MembershipBrands = nameof(MembershipBrands);
        public const string MembershipContacts = nameof(MembershipContacts);
        public const string MembershipPlans = nameof(MembershipPlans);
        public const string MembershipRegions = nameof(MembershipRegions);
        public const string MembershipTypes = nameof(MembershipTypes);
        public const string Newest = nameof(Newest);
        public const string NoMemberships = nameof(NoMemberships);
        public const string NoSearchResults = nameof(NoSearchResults);
        public const string ShowMyMembershipsOnly = nameof(ShowMyMembershipsOnly);
        public const string SignIn = nameof(SignIn);
    }
}
