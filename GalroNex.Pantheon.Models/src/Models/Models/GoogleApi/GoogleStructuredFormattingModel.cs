/*
 * Nests the structured formatting of an autocomplete suggestion inside an outer class with no
 * members of its own, splitting the text into a main part, a secondary part and the matched ranges
 * listed for the main text.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

#pragma warning disable 1591
namespace GalroNex.Pantheon.Models.Models.GoogleApi
{
    public sealed class GoogleStructuredFormattingModel
    {
        public sealed class StructuredFormatting
        {
            [JsonProperty("main_text")]
            public string MainText { get; set; }

            [JsonProperty("main_text_matched_substrings")]
            public List<GoogleSubstringModel> MainTextMatchedSubstrings { get; set; }

            [JsonProperty("secondary_text")]
            public string SecondaryText { get; set; }
        }
    }
}
