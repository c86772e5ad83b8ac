/*
 * Carries a centre's identity, country, ops-centre flag, default setting and key contacts as one
 * data object with no behaviour.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
	public sealed class CentreKeyContactsDto
	{
		public int CentreNumber { get; set; }

		public string FinancialAccountId { get; set; }

		public string CentreName { get; set; }

		public string CountryIsoCode { get; set; }

		public bool IsOpsCentre { get; set; }


		public bool UseDefault { get; set; }

		/// <summary>
		/// Any sequence, or null, may be assigned, and nothing here enumerates it.
		/// </summary>
		public IEnumerable<KeyContactDto> KeyContacts { get; set; }
	}
}
