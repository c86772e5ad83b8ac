namespace GalroNex.Pantheon.Models.Models.Centres;

/// <summary>
/// The centre a chosen location stands for: its number, name and time zone.
/// </summary>
public static class CentreLocationExtensions
{
	public static Centre AsCentre(this CentreLocation location)
		=> new Centre { CentreNumber = location.CentreNumber, Name = location.CentreName, TimeZoneId = location.Timezone };
}
