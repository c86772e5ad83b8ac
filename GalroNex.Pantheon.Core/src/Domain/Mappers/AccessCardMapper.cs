/*
 * Converts an access card transfer object into the quick-access model by copying its card number,
 * previous card number and status.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.AccessCard;
using GalroNex.Pantheon.Models.Models.QuickAccess;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
	public static class AccessCardMapper
	{
		public static AccessCard? ToAccessCard(this AccessCardDto dto)
		{
			// A null input yields null rather than throwing.
			if (dto == null) return null;

			return new AccessCard
			{
				AccessCardNumber = dto.AccessCardNumber,
				OldAccessCardNumber = dto.OldAccessCardNumber,
				Status = dto.Status
			};
		}
	}
}
