namespace GalroNex.Pantheon.Core.Domain.Models.Centres;

/// <summary>
/// A Centre's email address.
/// </summary>
public class CentreEmailAddress
{
	public string Email
	{
		get;
		set;
	}
}
