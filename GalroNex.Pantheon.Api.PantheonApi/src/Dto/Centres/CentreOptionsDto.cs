/*
 * Holds per-centre feature switches as plain booleans, each left false when not set or absent from
 * the input.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
	public sealed class CentreOptionsDto
	{
		public bool IsCpaEnabled { get; set; }

		public bool IsHccEnabled { get; set; }

		public bool IsPspEnabled { get; set; }

		public bool IsSoaEnabled { get; set; }

		public bool StatementBalancePaymentEnabled { get; set; }

		public bool WebBookable { get; set; }
	}
}
