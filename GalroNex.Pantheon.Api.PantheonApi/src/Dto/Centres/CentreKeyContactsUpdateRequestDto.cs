/*
 * Request body for updating a centre's key contacts, whose list is named ContactRoles here rather
 * than KeyContacts as on the read shape.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
	public sealed class CentreKeyContactsUpdateRequestDto
	{
		public int CentreNumber { get; set; }

		public string FinancialAccountId { get; set; }

		public bool UseDefault { get; set; }

		public IEnumerable<KeyContactDto> ContactRoles { get; set; }
	}
}
