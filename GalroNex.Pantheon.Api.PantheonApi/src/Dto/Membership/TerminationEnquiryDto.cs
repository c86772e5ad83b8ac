using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Membership
{
    ///<summary>
    ///Represents a termination enquiry of the membership.
    ///</summary>
    public sealed class TerminationEnquiryDto
    {
        ///<summary>
        ///The membership unique Id.
        ///</summary>
        public string Id { get; set; }

        ///<summary>
        ///Gets or sets whether the user accepts that a business continuity will be applied.
        ///</summary>
        public bool IsBusinessContinuityAccepted { get; set; }

        ///<summary>
        ///Gets or sets the date of the termination.
        ///</summary>
        public DateTime TerminationDate { get; set; }

        ///<summary>
        ///Gets or sets the id of the termination reason.
        ///</summary>
        public int TerminationReasonId { get; set; }
    }
}
