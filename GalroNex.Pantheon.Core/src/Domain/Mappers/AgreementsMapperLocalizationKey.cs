namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Translation keys of the agreement lines only AgreementsMapper writes.
    /// </summary>
    internal static class AgreementsMapperLocalizationKey
    {
        public const string GroupHotDesking = "AGREEMENTS.GROUP_HOT_DESKING";
        public const string PerMonth = "AGREEMENTS.PER_MONTH";
        public const string HotDeskEnds = "AGREEMENTS.HOT_DESK_ENDS";
        public const string TheNextMembershipIs = "AGREEMENTS.THE_NEXT_MEMBERSHIP_IS";
        public const string TheNextLocationIs = "AGREEMENTS.THE_NEXT_LOCATION_IS";
        public const string EndDate = "AGREEMENTS.END_DATE";
    }
}
