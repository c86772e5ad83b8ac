/*
 * A help answer: a title, a description template with its links, and the category request tied to
 * it.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Help
{
    public sealed class QuestionResponseTemplate
    {
        public string Title { get; set; }

        public string DescriptionTemplate { get; set; }

        public IEnumerable<DescriptionTemplateLink> DescriptionTemplateLinks { get; set; }

        public QuestionCrmRequest CrmCategoryRequest { get; set; }
    }
}
