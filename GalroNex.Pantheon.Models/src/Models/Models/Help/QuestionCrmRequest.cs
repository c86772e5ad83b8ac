/*
 * Category, subcategory and type values, given both as ids and as strings, which a help answer
 * template carries as its CrmCategoryRequest.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Help
{
    public sealed class QuestionCrmRequest
    {
        public int CategoryId { get; set; }

        public int SubCategoryId { get; set; }

        public int Type { get; set; }

        public string RequestType { get; set; }

        public string Category { get; set; }

        public string SubCategory { get; set; }
    }
}
