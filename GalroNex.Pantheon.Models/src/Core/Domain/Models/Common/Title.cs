/*
 * Holds a title with an id, a name and a public flag.
 */
namespace GalroNex.Pantheon.Models.Models.Common;

public class Title
{
	public int Id
	{
		get;
		set;
	}

	public string Name
	{
		get;
		set;
	}

	public bool IsPublic
	{
		get;
		set;
	}
}
