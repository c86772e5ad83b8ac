/*
 * Pairs a feedback category with a subcategory, both FeedbackCategoryType values, plus display
 * text.
 */
namespace GalroNex.Pantheon.Models.Models.ReportIssue;

public sealed class FeedbackCategory
{
    public FeedbackCategoryType Category { get; set; }
    public FeedbackCategoryType SubCategory { get; set; }
    public string Display { get; set; }
}
