// DescriptionTemplateFormatter, registered by AppSetup as IDescriptionTemplateFormatter: marks each link's span of the template as a link to its web page.
namespace GalroNex.Pantheon.Core.Common.Services
{
    using System.Collections.Generic;
    using GalroNex.Pantheon.Core.Common.Abstractions;
    using GalroNex.Pantheon.Models.Models.Help;

    public sealed class DescriptionTemplateFormatter : IDescriptionTemplateFormatter
    {
        public string ProcessDescriptionTemplate(string descriptionTemplate, IEnumerable<DescriptionTemplateLink> descriptionTemplateLinks)
        {
            var text = descriptionTemplate ?? string.Empty;
            foreach (var link in descriptionTemplateLinks ?? new DescriptionTemplateLink[0])
            {
                if (!string.IsNullOrEmpty(link.LinkStart))
                    text = text.Replace(link.LinkStart, $"<a href=\"{link.WebPageUrl}\">");
                if (!string.IsNullOrEmpty(link.LinkEnd))
                    text = text.Replace(link.LinkEnd, "</a>");
            }
            return text;
        }
    }
}
