namespace GalroNex.Pantheon.Models.Models.Centres;

/// <summary>
/// The centre a chosen location stands for: its number and name.
/// </summary>
public static class CentreLocationExtensions
{
	public static Centre AsCentre(this CentreLocation location)
		=> new Centre { CentreNumber = location.CentreNumber, Name = location.CentreName };
}
