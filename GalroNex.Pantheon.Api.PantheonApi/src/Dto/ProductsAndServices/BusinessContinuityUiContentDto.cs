/*
 * Display text block: an optional title and optional list of paragraphs.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    public sealed class BusinessContinuityUiContentDto
    {
        public string? Title { get; set; }
        public List<string>? Paragraphs { get; set; }
    }
}
