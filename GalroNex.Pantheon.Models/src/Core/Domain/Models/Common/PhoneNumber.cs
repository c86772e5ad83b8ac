/*
 * Holds one phone number: its type, country ISO code and number.
 */
namespace GalroNex.Pantheon.Core.Domain.Models.Common;

public class PhoneNumber
{
	public PhoneNumberType Type
	{
		get;
		set;
	}

	public string CountryIsoCode
	{
		get;
		set;
	}

	public string TelephoneNumber
	{
		get;
		set;
	}
}
