using GalroNex.Pantheon.Api.PantheonApi.Dto.Help;
using GalroNex.Pantheon.Models.Models.Help;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    public static class HelpMapper
    {
        /// <summary>
        /// Maps a null model to null, not to an empty DTO.
        /// </summary>
        public static FeedbackDto ToFeedbackDto(this Feedback model)
        {
            if (model is null)
                return null;

            return new FeedbackDto
            {
                Text = model.Text,
                CanContactCustomer = model.CanContactCustomer
            };
        }
    }
}
