/*
 * Holds per-centre feature switches as independent flags; each is false until set.
 */
namespace GalroNex.Pantheon.Models.Models.Centres;

public sealed class CentreOptions
{
	public bool IsCpaEnabled { get; set; }

	public bool IsHccEnabled { get; set; }

	public bool IsPspEnabled { get; set; }

	public bool IsSoaEnabled { get; set; }

	public bool StatementBalancePaymentEnabled { get; set; }

	public bool WebBookable { get; set; }
}
