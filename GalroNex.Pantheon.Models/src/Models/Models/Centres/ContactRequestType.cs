/*
 * Kinds of contact request, numbered implicitly from None (0).
 */
namespace GalroNex.Pantheon.Models.Models.Centres
{
    public enum ContactRequestType
    {
        None,
        Callback,
        CentreVisit,
        ContactTheCentre,
        /// <summary>
        /// The members after this continue counting from 4, so Unknown is 5 and HubspotChat is 9;
        /// BookATour equals CentreVisit (2), and Enquiry equals 4.
        /// </summary>
        SubmitEnquiry = 4,
        Unknown,
        InformationRequest,
        Appointment,
        MissedConnection,
        HubspotChat,
        BookATour = CentreVisit,
        Enquiry = SubmitEnquiry
    }
}
