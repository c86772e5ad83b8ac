/*
 * Codes product variants across several product families, so a number means something only
 * alongside its product. Aliases reuse the office-variant and membership codes under other names,
 * such as PrivateOffice equal to VirtualOffice, 4.
 */
namespace GalroNex.Pantheon.Models.Models.Enums
{
    /// <summary>
    /// Mixes code ranges: room variants 1000 to 1002, power-of-two office variants 1 to 16, and
    /// memberships from 15002.
    /// </summary>
    public enum ProductVariantType
    {
        None = 0,

        Interior = 1000,
        PremiumView = 1001,
        ExternalView = 1002,

        /// <summary>
        /// Office variants are powers of two, but no member combines them, so an OR such as 1 | 4 =
        /// 5 matches no name.
        /// </summary>
        BusinessAddress = 1,
        VirtualOffice = 4,
        VirtualOfficePlus = 8,
        BusinessContinuity = 16,
        ThreeMonthsOnly = BusinessContinuity,
        Platinum = BusinessContinuity,
        Gold = VirtualOffice,
        Silver = BusinessAddress,

        LaungeMembership = 15002,
        CoworkingMembership = 15003,
        OfficeMembership = 15004,
        Undefined = None,
        EnhancedDesk = BusinessAddress,
        PrivateOffice = VirtualOffice,
        Room = VirtualOfficePlus,
        AdditionalDesk = BusinessContinuity,
        PrivateBridge = LaungeMembership,
        DoubleBridge = CoworkingMembership,
        DirectBridge = OfficeMembership,
        /// <summary>
        /// Codes 20001 to 20009 and Unknown, -1, have no aliases.
        /// </summary>
        PrivateFixedDesk = 20001,
        SharedDesk = 20002,
        VirtualExternal = 20003,
        VirtualIWG = 20004,
        VirtualAnswering = 20005,
        VirtualAddress = 20006,
        Standard = 20007,
        Deluxe = 20008,
        StandardPlus = 20009,
        Unknown = -1
    }
}
