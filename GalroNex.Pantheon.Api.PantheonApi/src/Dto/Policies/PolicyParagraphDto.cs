/*
 * Paragraph model holding Values and Params string sequences plus a RenderingStyle string.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Policies
{
    public sealed class PolicyParagraphDto
    {
        public IEnumerable<string> Values { get; set; }
        
        public IEnumerable<string> Params { get; set; }
        
        public string RenderingStyle { get; set; }
    }
}
