/*
 * Country-level agreement summary with the earliest agreement date, which may be null, and
 * summaries per centre.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    public sealed class AgreementSummaryResponseDto
    {
        public string CountryISOCode { get; set; }
        public string CountryName { get; set; }
        public DateTime? FirstAgreementDate { get; set; }
        /// <summary>
        /// JsonProperty sets the JSON name to centresSummary instead of the property name.
        /// </summary>
        [JsonProperty("centresSummary")]
        public IEnumerable<CentreSummaryDto> CentresSummaryDto { get; set; }
    }
}
