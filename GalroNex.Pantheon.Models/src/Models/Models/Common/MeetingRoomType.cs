/*
 * Codes room and desk types for booking availability as distinct values with no aliases. Only
 * Interior, PremiumView and ExternalView carry Description keys.
 */
namespace GalroNex.Pantheon.Models.Models.Common
{
    using System.ComponentModel;

    /// <summary>
    /// Non is zero with no Description; values match ProductVariantType's room variants, 1000 to
    /// 1002.
    /// </summary>
    public enum MeetingRoomType
    {
        Non = 0,

        [Description("BOOKING.AVAILABILITY.SELECT_ROOM_TYPE.PRODUCT_VARIANT_INTERIOR")]
        Interior = 1000,

        [Description("BOOKING.AVAILABILITY.SELECT_ROOM_TYPE.PRODUCT_VARIANT_PREMIUM_VIEW")]
        PremiumView = 1001,

        [Description("BOOKING.AVAILABILITY.SELECT_ROOM_TYPE.PRODUCT_VARIANT_EXTERNAL_VIEW")]
        ExternalView = 1002,
        /// <summary>
        /// HotDesk to Conference, 1003 to 1008, have no Description, so a Description lookup finds
        /// none for them.
        /// </summary>
        HotDesk = 1003,
        FixedDesk = 1004,
        MeetingRoom = 1005,
        HighTable = 1006,
        LowTable = 1007,
        Conference = 1008
    }
}
