/*
 * Captures a contact enquiry: who is asking, how to reach them, what workspace and request type
 * they want, and when.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Centres;

public sealed class Enquiry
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

	public DateTime PreferredApptDateTime { get; set; }

	public bool AgreesToReceiveOffersAndCommunications { get; set; }

	/// <summary>
	/// Nullable, so an enquiry may omit a booking duration.
	/// </summary>
	public BookingDurationType? BookingDuration { get; set; }

	public string CompanyName { get; set; }
}
