/*
 * Describes a state by id, name and code, with its country's three-letter and numeric ISO codes.
 */
namespace GalroNex.Pantheon.Models.Models.Common;

public class State
{
	public int Id
	{
		get;
		set;
	}

	public string CountryIsoCodeThreeLetter
	{
		get;
		set;
	}

	public string CountryIsoNumber
	{
		get;
		set;
	}

	public string StateName
	{
		get;
		set;
	}

	public string StateCode
	{
		get;
		set;
	}
}
