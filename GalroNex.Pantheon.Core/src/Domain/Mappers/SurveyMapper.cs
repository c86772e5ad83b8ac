using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Survey;
using GalroNex.Pantheon.Models.Models.Survey;
using Xamarin.Forms.Internals;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// A static helper class for mapping <see cref="SurveyResponseDto"/> and app models.
    /// </summary>
    public static class SurveyMapper
    {
        #region Methods  
        /// <summary>
        /// Extension method used to map an <see cref="IEnumerable{SurveyResponseDto}"/> to an <see cref="IEnumerable{SurveyModel}"/>.
        /// </summary>
        /// <param name="dtoList">The <see cref="IEnumerable{SurveyResponseDto}"/> to map.</param>
        /// <returns>A mapped <see cref="IEnumerable{SurveyModel}"/> model.</returns>
        public static IEnumerable<SurveyModel> ToSurveyModelsEnumerable(this IEnumerable<SurveyResponseDto> dtoList)
        {
            // Results are gathered into a list, so mapping happens once, eagerly, rather than on
            // each enumeration.
            var models = new List<SurveyModel>();

            // Every field is copied one to one; a null element in the source would fail here, and
            // an empty source yields an empty list.
            dtoList.ForEach(item => models.Add(new SurveyModel
            {
                ContactId = item.ContactId,
                DistributionCreateDate = item.DistributionCreateDate,
                ExceededContactFrequency = item.ExceededContactFrequency,
                Email = item.Email,
                ExternalDataReference = item.ExternalDataReference,
                FirstName = item.FirstName,
                LastName = item.LastName,
                Link = item.Link,
                LinkExpiration = item.LinkExpiration,
                Status = item.Status,
                TransactionId = item.TransactionId,
                Unsubscribed = item.Unsubscribed,
                SurveyId = item.SurveyId
            }));

            return models;
        }

        /// <summary>
        /// Extension method used to map an <see cref="SurveyActionRequestModel"/> to an <see cref="SurveyActionRequestDto"/>.
        /// </summary>
        /// <param name="requestModel">The <see cref="SurveyActionRequestModel"/> to map.</param>
        /// <returns>A mapped <see cref="SurveyActionRequestDto"/> model.</returns>
        public static SurveyActionRequestDto ToSurveyActionRequestDto(this SurveyActionRequestModel requestModel)
        {
            return new SurveyActionRequestDto()
            {
                BannerAction = System.Convert.ToString((int)requestModel.BannerAction),
                SurveyId = requestModel.SurveyId
            };
        }
        #endregion
    }
}
