/*
 * Shared fields for the Lto payment requests; both the preauthorization and the purchase request
 * types inherit them.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Products
{
    public class LtoPaymentBaseDto
    {
        public string AccountId { get; set; }
        public string ContactId { get; set; }
        public DateTime StartDate { get; set; }
        public int CentreNumber { get; set; }
        /// <summary>
        /// A plain string here, unlike the enum-typed AgreementType in ConfirmAmendRequestDto, so
        /// the type does not limit its values to enum members.
        /// </summary>
        public string AgreementType { get; set; }
        public int ProductUsageDays { get; set; }
    }
}
