/*
 * Workspace kinds for a contact request: six members with Description keys, followed by aliases
 * and further values that have no keys.
 */
namespace GalroNex.Pantheon.Models.Models.Centres
{
    using System.ComponentModel;

    public enum ContactWorkspaceTypes
    {
        /// <summary>
        /// Each Description key ends in its member's own number, so changing a value means changing
        /// its key too.
        /// </summary>
        [Description("CENTRE_DETAILS.CENTRE.CONTACT_WORKSPACE_TYPE.1000")]
        OfficeSpace = 1000,

        [Description("CENTRE_DETAILS.CENTRE.CONTACT_WORKSPACE_TYPE.4000")]
        CoWorkingSpace = 4000,

        [Description("CENTRE_DETAILS.CENTRE.CONTACT_WORKSPACE_TYPE.3000")]
        MeetingRoom = 3000,

        [Description("CENTRE_DETAILS.CENTRE.CONTACT_WORKSPACE_TYPE.10000")]
        VirtualOffice = 10000,

        [Description("CENTRE_DETAILS.CENTRE.CONTACT_WORKSPACE_TYPE.15000")]
        Membership = 15000,

        [Description("CENTRE_DETAILS.CENTRE.CONTACT_WORKSPACE_TYPE.16000")]
        WorkplaceRecovery = 16000,

        /// <summary>
        /// Value 1000 has three more names (OfficeOrDesk, TraditionalOffice, PrivateOffice) and
        /// 4000 has four more; only the first name for each value carries a Description.
        /// </summary>
        Other = 0,
        /// <summary>
        /// NoN (-1), with its aliases None and Unknown, sits below Other (0), which is the default.
        /// </summary>
        NoN = -1,
        None = NoN,
        OfficeOrDesk = OfficeSpace,
        Coworking = CoWorkingSpace,
        NotSure = Other,
        Call = 5000,
        TraditionalOffice = OfficeSpace,
        Hotdesk = CoWorkingSpace,
        BreakoutSpace = 9000,
        NotSet = Other,
        PrivateOffice = OfficeSpace,
        Office = 2000,
        FlexPod = CoWorkingSpace,
        OpenPlanDesk = 6000,
        DedicatedDesk = CoWorkingSpace,
        Unknown = NoN
    }
}
