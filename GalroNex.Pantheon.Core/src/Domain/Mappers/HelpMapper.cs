/*
 * Converts help-related domain models into API DTOs, as extension methods that copy fields one to
 * one. Both methods return null for a null model, and the question mapping builds its nested
 * category DTO only when the model has a category request.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Faq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Help;
using GalroNex.Pantheon.Api.PantheonApi.Dto.ReportIssue;
using GalroNex.Pantheon.Models.Models.Help;
using GalroNex.Pantheon.Models.Models.ReportIssue;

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

        /// <summary>
        /// The question sent with a help request: centre, category, comment and contact details.
        /// </summary>
        public static QuestionRequestDto ToRaiseQuestionRequestDto(this RaiseQuestionRequest model)
        {
            // As with feedback, a null request gives null rather than an empty DTO.
            if (model is null)
                return null;

            // Values are copied as they are, with no trimming or checks, so an empty Comment, for
            // example, reaches the DTO as empty.
            return new QuestionRequestDto
            {
                CentreNumber = model.CentreNumber,
                CategoryRequest = model.CategoryRequest is null ? null : new QuestionCrmRequestDto
                {
                    CategoryId = model.CategoryRequest.CategoryId,
                    SubCategoryId = model.CategoryRequest.SubCategoryId,
                    Type = model.CategoryRequest.Type,
                    RequestType = model.CategoryRequest.RequestType,
                    Category = model.CategoryRequest.Category,
                    SubCategory = model.CategoryRequest.SubCategory
                },
                Comment = model.Comment,
                PreferredContactEmail = model.PreferredContactEmail,
                PreferredContactPhoneNumber = model.PreferredContactPhoneNumber
            };
        }
    }
}
