/*
 * Pairs a category and a subcategory, each a FeedbackCategoryTypeDto, with its own display text.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Feedback;

public sealed class FeedbackCategoryDto
{
    public FeedbackCategoryTypeDto Category { get; set; }
    public FeedbackCategoryTypeDto SubCategory { get; set; }
    public string Display { get; set; }
}
