using GalroNex.Pantheon.Api.PantheonApi.Dto.Feedback;
using GalroNex.Pantheon.Api.PantheonApi.Dto.ReportIssue;
using GalroNex.Pantheon.Models.Models.ReportIssue;
using System.Collections.Generic;
using System.Linq;
using FeedbackCategory = GalroNex.Pantheon.Models.Models.ReportIssue.FeedbackCategory;
using FeedbackCategoryType = GalroNex.Pantheon.Models.Models.ReportIssue.FeedbackCategoryType;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Responsible for mapping reports issues model to api dtos.
    /// </summary>
    public static class ReportIssueMapper
    {
        /// <summary>
        /// Maps a <see cref="FeedbackCategoryDto"/> to <see cref="FeedbackCategory"/>.
        /// </summary>
        /// <param name="feedbackCategoryDto"></param>
        /// <returns></returns>
        public static FeedbackCategory ToFeedbackCategory(
            this FeedbackCategoryDto feedbackCategoryDto)
        {
            // A null Category or SubCategory stays null through ToFeedBackCategoryType, so a
            // category with no subcategory maps safely.
            return feedbackCategoryDto == null
                ? null
                : new FeedbackCategory
                {
                    Display = feedbackCategoryDto.Display,
                    Category = feedbackCategoryDto.Category.ToFeedBackCategoryType(),
                    SubCategory = feedbackCategoryDto.SubCategory.ToFeedBackCategoryType()
                };
        }

        /// <summary>
        /// Maps a <see cref="FeedbackCategoryDto"/> to a list of <see cref="FeedbackCategory"/>.
        /// </summary>
        /// <param name="dtos"></param>
        /// <returns></returns>
        public static List<FeedbackCategory> ToFeedBackCategoryList(
            this IEnumerable<FeedbackCategoryDto> dtos)
        {
            // Unlike the lazy mappers elsewhere, this materialises a List immediately. Null input
            // gives an empty list, and null elements become null entries.
            return dtos == null
                ? new List<FeedbackCategory>()
                : dtos.Select(ToFeedbackCategory).ToList();
        }

        /// <summary>
        /// Maps a <see cref="FeedbackCategoryTypeDto"/> to <see cref="FeedbackCategoryType"/>.
        /// </summary>
        /// <param name="feedbackCategoryType"></param>
        /// <returns></returns>
        public static FeedbackCategoryType ToFeedBackCategoryType(
            this FeedbackCategoryTypeDto feedbackCategoryType)
        {
            // A null type maps to null, which lets categories without a subcategory pass through.
            return feedbackCategoryType == null
                ? null
                : new FeedbackCategoryType
                {
                    Display = feedbackCategoryType.Display,
                    TypeId = feedbackCategoryType.TypeId
                };
        }

        /// <summary>
        /// Maps an <see cref="Issue"/> into 
        /// an <see cref="IssueDto"/>.
        /// </summary>
        /// <param name="issue"></param>
        /// <returns></returns>
        public static IssueDto ToIssueDto(this Issue issue)
        {
            // The output has the same four fields, copied as they are.
            return issue == null
                ? null
                : new IssueDto
                {
                    CentreNumber = issue.CentreNumber,
                    IssueCategory = issue.IssueCategory,
                    IssueSubcategory = issue.IssueSubcategory,
                    MessageText = issue.MessageText
                };
        }

        /// <summary>
        /// Maps an <see cref="ContactUsRequest"/> into 
        /// an <see cref="ContactUsDto"/>.
        /// </summary>
        /// <param name="contactUsRequest"></param>
        /// <returns></returns>
        public static ContactUsDto ToContactUsDto(this ContactUsRequest contactUsRequest)
        {
            // The category fields map to FeedbackCategory and FeedbackSubcategory on the dto.
            return contactUsRequest == null
                ? null
                : new ContactUsDto
                {
                    CentreNumber = contactUsRequest.CentreNumber,
                    FeedbackCategory = contactUsRequest.FeedbackCategory,
                    FeedbackSubcategory = contactUsRequest.FeedbackSubcategory,
                    MessageText = contactUsRequest.MessageText
                };
        }
    }
}
