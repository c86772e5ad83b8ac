/*
 * Agreement options and start-date bounds for one product variant at a centre. The product type is
 * serialised by enum name, and the variant's agreements are listed as PlanAgreementDto items.
 */
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Products
{
    public class PlanAgreementsDto
    {
        public int CentreNumber { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public ProductTypeDto ProductType { get; set; }
        public int ProductVariantId { get; set; }
        public int ProductUsageDays { get; set; }
        /// <summary>
        /// DefaultStartDate, MinimumStartDate and MaximumStartDate are separate values; this type
        /// does not require the default to lie between the bounds.
        /// </summary>
        public DateTime DefaultStartDate { get; set; }
        public DateTime MinimumStartDate { get; set; }
        public DateTime MaximumStartDate { get; set; }
        public IEnumerable<PlanAgreementDto> ProductVariantAgreements { get; set; }
        /// <summary>
        /// Nullable, unlike the other dates, so it can be left unset.
        /// </summary>
        public DateTime? CustomStartDate { get; set; }
    }
}
