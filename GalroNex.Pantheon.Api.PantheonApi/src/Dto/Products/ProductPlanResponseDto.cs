/*
 * Top-level plan answer for a centre and product type: plans, start-date bounds, country code,
 * availability per agreement type and any remaining-contract price.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Products
{
    public class ProductPlanResponseDto
    {
        public int? CentreNumber { get; set; }
        /// <summary>
        /// Nullable with StringEnumConverter: a set value is written by name, and null stays null.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ProductTypeDto? ProductType { get; set; }
        public List<ProductPlanDetailsDto>? Plans { get; set; }
        public DateTime? DefaultStartDate { get; set; }
        public string? CountryIsoCode { get; set; }
        public string? AmendId { get; set; }

        public DateTime? MaximumStartDate { get; set; }
        /// <summary>
        /// Dictionary keys are unique, so each agreement type has at most one availability flag.
        /// </summary>
        public Dictionary<AgreementTypeRangeDto, bool>? AgreementLengthsAvailability { get; set; }
        public RemainingContractResponseDto? RemainingContract { get; set; }
    }
}
