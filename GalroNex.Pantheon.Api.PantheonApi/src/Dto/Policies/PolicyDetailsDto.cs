/*
 * Pairs a policy title with its paragraphs; either stays null when unset.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Policies
{
    public sealed class PolicyDetailsDto
    {
        public string Title { get; set; }
        public IEnumerable<PolicyParagraphDto> Paragraphs { get; set; }
    }
}
