using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Faq;
using GalroNex.Pantheon.Models.Models.Help;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Maps the help question tree: each question keeps its children as sub-questions and a link
    /// to its parent. Each mapper returns null for a null input.
    /// </summary>
    public static class FaqMapper
    {
        public static QuestionTree ToQuestionTree(this QuestionTreeDto dto)
            => dto is null ? null : new QuestionTree
            {
                QuestionNodes = dto.QuestionNodes?.Select(q => q.ToQuestion(null)).ToList()
            };

        public static Question ToQuestion(this QuestionDto dto, Question parent)
        {
            if (dto is null) return null;

            var question = new Question
            {
                Id = dto.Id,
                ParentId = dto.ParentId,
                Title = dto.Question,
                IsRootNode = dto.IsRootNode,
                ResponseTemplate = dto.ResponseTemplate.ToResponseTemplate(),
                Parent = parent
            };
            question.SubQuestions = dto.Children?.Select(c => c.ToQuestion(question)).ToList() ?? Enumerable.Empty<Question>().ToList();
            return question;
        }

        public static QuestionResponseTemplate ToResponseTemplate(this QuestionResponseTemplateDto dto)
            => dto is null ? null : new QuestionResponseTemplate
            {
                Title = dto.Title,
                DescriptionTemplate = dto.DescriptionTemplate,
                DescriptionTemplateLinks = dto.DescriptionTemplateLinks?.Select(l => new DescriptionTemplateLink
                {
                    MobilePageName = l.MobilePageName,
                    AlternativeMobilePageName = l.AlternativeMobilePageName,
                    LinkStart = l.LinkStart,
                    LinkEnd = l.LinkEnd
                }).ToList(),
                CrmCategoryRequest = dto.CrmCategoryRequest is null ? null : new QuestionCrmRequest
                {
                    CategoryId = dto.CrmCategoryRequest.CategoryId,
                    SubCategoryId = dto.CrmCategoryRequest.SubCategoryId,
                    Type = dto.CrmCategoryRequest.Type,
                    RequestType = dto.CrmCategoryRequest.RequestType,
                    Category = dto.CrmCategoryRequest.Category,
                    SubCategory = dto.CrmCategoryRequest.SubCategory
                }
            };
    }
}
