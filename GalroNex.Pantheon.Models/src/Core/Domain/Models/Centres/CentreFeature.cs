namespace GalroNex.Pantheon.Core.Domain.Models.Centres;

/// <summary>
/// Available Features which can be attributed to a Centre.
/// </summary>
public class CentreFeature
{
	public string Id
	{
		get;
		set;
	}

	public string Name
	{
		get;
		set;
	}

	public bool IsDeleted
	{
		get;
		set;
	}
}
