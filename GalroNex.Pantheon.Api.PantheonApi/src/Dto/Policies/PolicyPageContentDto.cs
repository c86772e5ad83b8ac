/*
 * Page model with a PageTitle, a sequence of PolicyDetailsDto content items and a string-to-string
 * ParamsDictionary.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Policies
{
    public sealed class PolicyPageContentDto
    {
        public string PageTitle { get; set; }

        public IEnumerable<PolicyDetailsDto> Content { get; set; }

        public Dictionary<string, string> ParamsDictionary { get; set; }
    }
}
