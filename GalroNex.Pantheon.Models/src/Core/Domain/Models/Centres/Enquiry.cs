/*
 * Holds one contact enquiry: the person's name and contact details, the workspace product and head
 * count of interest, the request type, a preferred appointment time, consent to offers and an
 * optional booking duration.
 */
using GalroNex.Pantheon.Models.Models.Centres;
using System;

namespace GalroNex.Pantheon.Core.Domain.Models.Centres
{
    public class Enquiry
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Phone { get; set; }
        public string PhoneDialingCode { get; set; }
        public string Email { get; set; }
        public ContactWorkspaceTypes ProductOfInterest { get; set; }
        public int NumberOfPeople { get; set; }
        public string MessageText { get; set; }
        public ContactRequestType RequestType { get; set; }
        /// <summary>
        /// Not nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime PreferredApptDateTime { get; set; }
        public bool AgreesToReceiveOffersAndCommunications { get; set; }
        public BookingDurationType? BookingDuration { get; set; }
        public string CompanyName { get; set; }
    }
}
