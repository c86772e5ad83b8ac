/*
 * Query parameters for listing payment methods by list type and centres.
 */
using Refit;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public sealed class GetPaymentMethodsRequestDto
    {
        public PaymentMethodsListTypeDto ListType { get; set; }

        /// <summary>
        /// Refit emits each centre number as its own query parameter under the same key, so two
        /// centres give two repeated parameters.
        /// </summary>
        [Query(CollectionFormat.Multi)]
        public IEnumerable<int> CentreNumbers { get; set; }
    }
}
