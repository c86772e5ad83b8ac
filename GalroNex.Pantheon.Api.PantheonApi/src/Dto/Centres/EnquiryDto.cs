/*
 * Carries one enquiry: who is asking, how to reach them, what they want and when.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
	public sealed class EnquiryDto
	{
		public string FirstName { get; set; }

		public string LastName { get; set; }

		public string Phone { get; set; }

		public string PhoneDialingCode { get; set; }

		public string Email { get; set; }

		public int ProductOfInterest { get; set; }

		public int? NumberOfPeople { get; set; }

		public string MessageText { get; set; }

		/// <summary>
		/// StringEnumConverter reads and writes the enum by member name instead of its number.
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public ContactRequestTypeDto ContactRequestType { get; set; }

		/// <summary>
		/// The explicit name fixes the JSON key as preferredApptDateTime.
		/// </summary>
		[JsonProperty("preferredApptDateTime")]
		public DateTime PreferredApptDateTime { get; set; }

		public bool AgreesToReceiveOffersAndCommunications { get; set; }

		/// <summary>
		/// Nullable, so an absent duration stays null instead of taking the enum's zero value.
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public BookingDurationTypeDto? BookingDuration { get; set; }

		public string CompanyName { get; set; }
	}
}
