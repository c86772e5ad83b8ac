using GalroNex.Pantheon.Models.Models.Enums;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.AccessCard
{
    /// <summary>
    /// Only AccessCardNumber is sent to activate or deactivate a card.
    /// </summary>
    public sealed class AccessCardDto
    {
        public string AccessCardNumber { get; set; }

        public string OldAccessCardNumber { get; set; }

        public AccessCardStatus Status { get; set; }
    }
}
