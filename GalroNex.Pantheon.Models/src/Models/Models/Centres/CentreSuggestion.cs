/*
 * Names a suggested centre with its time zone id and suggestion type.
 */
namespace GalroNex.Pantheon.Models.Models.Centres;

public class CentreSuggestion
{
	public int CentreNumber { get; set; }

	public string CentreName { get; set; }

	public string TimeZoneId { get; set; }

	public CentreSuggestionType Type { get; set; }
}
