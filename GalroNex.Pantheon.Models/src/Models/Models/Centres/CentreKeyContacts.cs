/*
 * Groups a centre's identity, country and role flags with that centre's key contacts, one object
 * per centre.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Contacts;

namespace GalroNex.Pantheon.Models.Models.Centres;

public sealed class CentreKeyContacts
{
	public int CentreNumber { get; set; }

	public string FinancialAccountId { get; set; }

	public string CentreName { get; set; }

	public string CountryIsoCode { get; set; }

	public bool IsOpsCentre { get; set; }

	public bool UseDefault { get; set; }

	public bool IsAdmin { get; set; }

	/// <summary>
	/// No default is set, so this stays null until assigned.
	/// </summary>
	public IEnumerable<KeyContact> KeyContacts { get; set; }
}
