/*
 * Classifies memberships by numeric code, with labelled codes from 232 to 310 and unlabelled ones
 * from 1001 to 1011. No member aliases another, so each value reads back as one name.
 */
namespace GalroNex.Pantheon.Models.Models.Enums
{
    using System.ComponentModel;

    /// <summary>
    /// Values are codes, two or more per kind, sharing one Description key, so several codes show
    /// the same label. GENERIC is -1 and zero matches no member, so an unset value is not GENERIC.
    /// </summary>
    public enum MembershipClassification
    {
        [Description("ACCOUNT.MEMBERSHIP.MEMBERSHIP_TYPE.OFFICE")]
        OFFICE_232 = 232,

        [Description("ACCOUNT.MEMBERSHIP.MEMBERSHIP_TYPE.OFFICE")]
        OFFICE_233 = 233,

        [Description("ACCOUNT.MEMBERSHIP.MEMBERSHIP_TYPE.LOUNGE")]
        LOUNGE_234 = 234,

        [Description("ACCOUNT.MEMBERSHIP.MEMBERSHIP_TYPE.LOUNGE")]
        LOUNGE_235 = 235,

        [Description("ACCOUNT.MEMBERSHIP.MEMBERSHIP_TYPE.MEMBER")]
        MEMBER_236 = 236,

        [Description("ACCOUNT.MEMBERSHIP.MEMBERSHIP_TYPE.MEMBER")]
        MEMBER_237 = 237,

        [Description("ACCOUNT.MEMBERSHIP.MEMBERSHIP_TYPE.COWORKING")]
        COWORKING_251 = 251,

        [Description("ACCOUNT.MEMBERSHIP.MEMBERSHIP_TYPE.COWORKING")]
        COWORKING_252 = 252,

        /// <summary>
        /// ENTERPRISE_SOLUTIONS_269 and GENERIC are the only labelled kinds with a single code.
        /// </summary>
        [Description("ACCOUNT.MEMBERSHIP.MEMBERSHIP_TYPE.ENTERPRISE_SOLUTIONS")]
        ENTERPRISE_SOLUTIONS_269 = 269,

        [Description("ACCOUNT.MEMBERSHIP.MEMBERSHIP_TYPE.PREFERRED_CARDS")]
        PREFERRED_CARDS_295 = 295,

        /// <summary>
        /// PREFERRED_CARDS_310 is not next to 295, so the two codes of a kind need not be adjacent.
        /// </summary>
        [Description("ACCOUNT.MEMBERSHIP.MEMBERSHIP_TYPE.PREFERRED_CARDS")]
        PREFERRED_CARDS_310 = 310,

        /// <summary>
        /// GENERIC's key, MEMBER_OF_NETWORK, differs from its name.
        /// </summary>
        [Description("ACCOUNT.MEMBERSHIP.MEMBERSHIP_TYPE.MEMBER_OF_NETWORK")]
        GENERIC = -1,
        /// <summary>
        /// Codes 1001 to 1011 carry no Description, so a label lookup finds nothing for them.
        /// </summary>
        KeyRoyalDesks = 1001,
        KeyRoyalOffices = 1002,
        FlexRoyalDesks = 1003,
        FlexRoyalOffices = 1004,
        AccessOpenDesks = 1005,
        AccessPrivateOffices = 1006,
        SignatureOpenDesks = 1007,
        SignaturePrivateOffices = 1008,
        TopFloorMembership = 1009,
        PlusOpenDeskMembership = 1010,
        PartnerOpenDeskMembership = 1011
    }
}
