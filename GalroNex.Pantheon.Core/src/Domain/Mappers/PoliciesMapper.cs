/*
 * Converts policy pages, house rules and paging data between API DTOs and domain models. A policy
 * page flows from ToPolicyPageContent to ToPolicyDetailsList to ToParagraphsList. Each paragraph
 * text is rewritten by RemoveUnnecessaryVoidElement, then GetLinkParameters pulls link markers
 * from the rewritten text, and CreateParagraphModel builds the Paragraph with its style and
 * section type. The paragraph id counter is passed by ref through every section, so paragraph ids
 * are unique across the whole page, not per section. House rules and paged requests are mapped
 * field by field, apart from the policy path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Policies;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Policies;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    ///     Provides extension methods for mapping Policies DTOs to Policies models.
    /// </summary>
    public static class PoliciesMapper
    {
        /// <summary>
        /// Matches a self-closing tag whose name (optionally prefixed, as in a:b) is followed by
        /// whitespace, such as "&lt;CONSUMERINPUTLINK x/&gt;".
        /// </summary>
        private static readonly string HtmlvoidElementPattern = @"<(\w+:\w+|\w+)(\s).*?/>";
        /// <summary>
        /// Matches the text after a '&lt;' up to the next space, without either delimiter; for
        /// "&lt;CONSUMERINPUTLINK x/&gt;" it yields "CONSUMERINPUTLINK".
        /// </summary>
        private static readonly string OpeningHtmlTagParameters = @"(?<=<).*?(?= )";
        /// <summary>
        /// Because the end marker contains this one, a Contains check on this string is also true
        /// when only the end marker is present.
        /// </summary>
        private static readonly string ConsumerInputLink = "CONSUMERINPUTLINK";
        private static readonly string ConsumerInputLinkEnd = "CONSUMERINPUTLINKEND";

        /// <summary>
        ///     Maps the policy page content DTO to its domain model representation.
        /// </summary>
        /// <param name="dto">The policy page content DTO.</param>
        /// <returns>The policy page content model.</returns>
        public static PolicyPageContent ToPolicyPageContent(this PolicyPageContentDto? dto)
        {
            // A null DTO yields an empty page rather than null, so callers need no null check on
            // the result.
            if (dto == null)
            {
                return new PolicyPageContent();
            }

            return new PolicyPageContent
            {
                PageTitle = dto.PageTitle.Contains("<strong>") ? dto.PageTitle.Replace("<strong>", "") : dto.PageTitle,
                Content = dto.Content?.ToPolicyDetailsList().ToList(),
                ParamsDictionary = dto.ParamsDictionary
            };
        }

        /// <summary>
        ///     Maps the policy details DTO list to its domain model representation.
        /// </summary>
        /// <param name="dtos">The list of policy details dtos.</param>
        /// <returns>The list of models.</returns>
        public static IEnumerable<PolicyDetails> ToPolicyDetailsList(this IEnumerable<PolicyDetailsDto>? dtos)
        {
            if (dtos == null)
            {
                return new List<PolicyDetails>();
            }

            var id = 0;
            var paragraphId = 0;

            // Select is deferred, so ids are assigned only when the result is enumerated. The
            // caller's ToList runs it once, giving section ids 0, 1, 2 and so on.
            IEnumerable<PolicyDetails> response = dtos.Select(d => new PolicyDetails
            {
                Id = id++,
                Title = d.Title,
                Paragraphs = d.Paragraphs?.ToParagraphsList(ref paragraphId).ToList()
            });

            return response;
        }

        /// <summary>
        ///     Maps the policy paragraph DTO list to its domain model representation.
        /// </summary>
        /// <param name="dtos">The paragraph dto list.</param>
        /// <param name="id">The paragraph id.</param>
        /// <returns>The list of models.</returns>
        public static IEnumerable<PolicyParagraph> ToParagraphsList(this IEnumerable<PolicyParagraphDto>? dtos, ref int id)
        {
            // The counter is left untouched on null input, so the next section continues from the
            // same paragraph id.
            if (dtos == null)
            {
                return new List<PolicyParagraph>();
            }

            var response = new List<PolicyParagraph>();
            var paragraphs = new List<Paragraph>();

            // Every value of every DTO is flattened into one list. Each value becomes its own
            // Paragraph and takes that DTO's Params and RenderingStyle.
            foreach (var dto in dtos)
            {
                foreach (var value in dto.Values)
                {
                    var cleanedValue = RemoveUnnecessaryVoidElement(value);
                    // The post-increment writes back through ref. For example, two sections of 3
                    // and 2 values get paragraph ids 0–2 and then 3–4.
                    paragraphs.Add(CreateParagraphModel(id++, cleanedValue, GetLinkParameters(cleanedValue),
                        dto.Params == null ? new List<string>() : dto.Params.ToList(), dto.RenderingStyle));
                }
            }

            // However many DTOs arrive, non-null input always gives exactly one PolicyParagraph,
            // even when the input is empty.
            response.Add(new PolicyParagraph { Values = paragraphs });
            return response;
        }

        private static string RemoveUnnecessaryVoidElement(string value)
        {
            var voidElements = Regex.Matches(value, HtmlvoidElementPattern);

            // The replacement is re-searched in the updated string each time. It is the first
            // '<'-to-space run anywhere in the text, which equals this element's name only when no
            // earlier '<' remains.
            foreach (Match voidElement in voidElements)
            {
                value = value.Replace(voidElement.Value, Regex.Matches(value, OpeningHtmlTagParameters).FirstOrDefault()?.Value);
            }

            return value;
        }

        private static List<string> GetLinkParameters(string value)
        {
            var formattedVoidElement = Regex.Matches(value, OpeningHtmlTagParameters);

            var linksParameters = new List<string>();
            foreach (Match tmp in formattedVoidElement)
            {
                // Square brackets are stripped, so a run "[a]" is stored as "a".
                linksParameters.Add(tmp.Value.Replace("[", string.Empty).Replace("]", string.Empty));
            }

            return linksParameters;
        }

        private static Paragraph CreateParagraphModel(int id, string textParagraph, List<string> linksParameters, List<string> parameters, string? renderingStyle)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException(nameof(parameters));
            }

            if (linksParameters == null)
            {
                throw new ArgumentNullException(nameof(linksParameters));
            }

            // Link markers are positional. Indexes 0 and 1 are the first link's start and end, and
            // 2 and 3 are the second link's. A missing or empty entry becomes an empty string.
            return new Paragraph
            {
                RenderingStyle = SetRenderingStyle(renderingStyle),
                Id = id,
                Text = textParagraph,
                ConsumerInputLinkStart = linksParameters.Any() && !string.IsNullOrEmpty(linksParameters[0]) ? linksParameters[0] : string.Empty,
                ConsumerInputLinkEnd = linksParameters.Count > 1 && !string.IsNullOrEmpty(linksParameters[1]) ? linksParameters[1] : string.Empty,
                ConsumerInputSecondLinkStart = linksParameters.Count > 2 && !string.IsNullOrEmpty(linksParameters[2]) ? linksParameters[2] : string.Empty,
                ConsumerInputSecondLinkEnd = linksParameters.Count > 3 && !string.IsNullOrEmpty(linksParameters[3]) ? linksParameters[3] : string.Empty,
                Parameter1 = parameters.Any() && linksParameters.Any() && !string.IsNullOrEmpty(linksParameters[0]) ? parameters[0] : string.Empty,
                Parameter2 = parameters.Count > 1 && linksParameters.Count > 2 && !string.IsNullOrEmpty(linksParameters[2]) ? parameters[1] : string.Empty,
                SectionType = GetSectionType(textParagraph),
            };
        }

        private static RenderingStyleType? SetRenderingStyle(string? type)
        {
            // If the extension reports the style as null or empty, no style is set. Otherwise "L"
            // maps to Bold and any other code maps to Regular.
            if (type.IsNullOrEmpty())
            {
                return null;
            }

            return type switch
            {
                "L" => RenderingStyleType.Bold,
                _ => RenderingStyleType.Regular
            };
        }

        private static ParagraphSectionType GetSectionType(string text)
        {
            // Only text holding both markers counts as an input link section; anything else falls
            // back to Default.
            if (text.Contains(ConsumerInputLink) && text.Contains(ConsumerInputLinkEnd))
            {
                return ParagraphSectionType.ConsumerInputLink;
            }

            return ParagraphSectionType.Default;
        }

        /// <summary>
        ///     Maps the house rules document DTO to its domain model representation.
        /// </summary>
        /// <param name="dto">The house rules document DTO.</param>
        /// <returns>The house rules model.</returns>
        public static PagedList<HouseRulesDocument>? ToHouseRulesDocument(this PagedListDto<HouseRulesDocumentDto>? dto)
        {
            // A null DTO still returns an empty list, so this method never returns null despite
            // its nullable signature.
            if (dto == null)
            {
                return new PagedList<HouseRulesDocument>();
            }

            return new PagedList<HouseRulesDocument>
            {
                ContinuationToken = dto.ContinuationToken,
                Facets = dto.FacetResults,
                Page = dto.Page,
                PageSize = dto.PageSize,
                TotalCount = dto.TotalCount,
                TotalPages = dto.TotalPages,
                Results = dto.Results.Select(c => new HouseRulesDocument
                {
                    CountryIsoCode = c.CountryIsoCode,
                    DocumentName = c.DocumentName,
                    DocumentTypeName = c.DocumentTypeName,
                    Url = c.Url
                })
            };
        }

        /// <summary>
        ///     Maps the a paged request into its DTO representation.
        /// </summary>
        /// <param name="pagedRequest">The paged request.</param>
        /// <returns>The paged request DTO.</returns>
        public static PagedRequestDto ToPagedRequestDto(this PagedRequest pagedRequest) =>
            new()
            {
                Page = pagedRequest.Page,
                PageSize = pagedRequest.PageSize,
            };
    }
}
