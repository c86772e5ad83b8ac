/*
 * Codes product kinds, with localisation keys as descriptions on codes up to 15000 only. Aliases
 * share a code: BusinessContinuity and VirtualOffices equal 10000, DedicatedDesk equals 4000, and
 * Time2Play equals None, 0.
 */
namespace GalroNex.Pantheon.Models.Models.Common
{
    using System.ComponentModel;

    /// <summary>
    /// None is zero with no Description. Codes are spaced, not contiguous; Membership reuses the
    /// ContactWorkspaceTypes key for 15000. Several keys embed the code, as PRODUCTYPE_3000, so
    /// change the value and its key together.
    /// </summary>
    public enum ProductType
    {
        None = 0,

        [Description("ACCOUNT.WORKSPACES_AND_SERVICES.WORKSPACES_AND_SERVICES_LIST_PAGE.OFFICE")]
        Office = 1000,
        [Description("HOME.BOOKINGS.TRAINING_ROOM")]
        TrainingRoom = 2000,
        [Description("HOME.BOOKINGS.PRODUCTYPE_3000")]
        MeetingRoom = 3000,

        [Description("ACCOUNT.WORKSPACES_AND_SERVICES.WORKSPACES_AND_SERVICES_LIST_PAGE.COWORKING")]
        CoWorkingDesk = 4000,

        [Description("ACCOUNT.WORKSPACES_AND_SERVICES.WORKSPACES_AND_SERVICES_LIST_PAGE.PARKING")]
        Parking = 7000,
        [Description("HOME.BOOKINGS.PRODUCTYPE_8000")]
        DayOffice = 8000,

        [Description("ACCOUNT.WORKSPACES_AND_SERVICES.WORKSPACES_AND_SERVICES_LIST_PAGE.VIRTUAL_OFFICE")]
        VirtualOffice = 10000,
        [Description("HOME.BOOKINGS.PRODUCTYPE_14000")]
        DayCampus = 14000,

        [Description("CENTRE_DETAILS.CENTRE.CONTACT_WORKSPACE_TYPE.15000")]
        Membership = 15000,
        /// <summary>
        /// BusinessAddress onward, 16000 to 28000, carry no Description, so a lookup by Description
        /// returns nothing for them.
        /// </summary>
        BusinessAddress = 16000,
        EnhancedDesk = 17000,
        FlexiDesk = 18000,
        PrivateBridge = 19000,
        PrivateMeetingRoom = 20000,
        PrivateOffice = 21000,
        Room = 22000,
        Warehouse = 23000,
        Coworking = 24000,
        BusinessLounge = 25000,
        EventSpace = 26000,
        /// <summary>
        /// Unknown is -1, apart from None at zero, so an unset value is None, not Unknown.
        /// </summary>
        Unknown = -1,
        HotDesking = 27000,
        InternetConnection = 28000,
        BusinessContinuity = VirtualOffice,
        Time2Play = None,

        /// <summary>
        /// The alias repeats the VirtualOffice key, so whichever name 10000 reads back as, its
        /// label is the same.
        /// </summary>
        [Description("ACCOUNT.WORKSPACES_AND_SERVICES.WORKSPACES_AND_SERVICES_LIST_PAGE.VIRTUAL_OFFICE")]
        VirtualOffices = VirtualOffice,
        /// <summary>
        /// Likewise, DedicatedDesk carries CoWorkingDesk's key.
        /// </summary>
        [Description("ACCOUNT.WORKSPACES_AND_SERVICES.WORKSPACES_AND_SERVICES_LIST_PAGE.COWORKING")]
        DedicatedDesk = CoWorkingDesk
    }
}
