/*
 * Lists contact request kinds, numbered implicitly from zero by position.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
    /// <summary>
    /// None = 0 is the default.
    /// </summary>
    public enum ContactRequestTypeDto
    {
        None,
        Callback,
        CentreVisit,
        ContactTheCentre,
        SubmitEnquiry,
        /// <summary>
        /// Unknown is 5, not 0; an unset value reads as None.
        /// </summary>
        Unknown,
        InformationRequest,
        Appointment,
        MissedConnection,
        HubspotChat
    }
}
