/*
 * Turns a description template and its link list into a single output string.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using GalroNex.Pantheon.Models.Models.Help;
    using System.Collections.Generic;

    public interface IDescriptionTemplateFormatter
    {
        string ProcessDescriptionTemplate(string descriptionTemplate, IEnumerable<DescriptionTemplateLink> descriptionTemplateLinks);
    }
}
