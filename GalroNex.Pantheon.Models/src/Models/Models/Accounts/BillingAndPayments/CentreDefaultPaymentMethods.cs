using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    /// <summary>
    /// One entry per centre, pairing the centre's account and country details with its default
    /// payment method; the CentreNumber property holds a sequence of strings, not a single number.
    /// Nullable members such as IsOpsCentre and CustomerTypeId may be absent, while
    /// PaymentProviderId always carries a value.
    /// </summary>
    public sealed class CentreDefaultPaymentMethods
    {
        /// <summary>
        /// Gets or sets the CentreNumber.
        /// </summary>
        public IEnumerable<string> CentreNumber { get; set; } 

        /// <summary>
        /// Gets or sets the CentreName.
        /// </summary>
        public string CentreName { get; set; }

        /// <summary>
        /// Gets or sets the IsOpsCentre.
        /// </summary>
        public bool? IsOpsCentre { get; set; }

        /// <summary>
        /// Gets or sets the CountryIsoCode.
        /// </summary>
        public string CountryIsoCode { get; set; }

        /// <summary>
        /// Gets or sets the CountryName.
        /// </summary>
        public string CountryName { get; set; }

        /// <summary>
        /// Gets or sets the Account.
        /// </summary>
        public Account Account { get; set; }

        /// <summary>
        /// Gets or sets the Financial Account Id.
        /// </summary>
        public string FinancialAccountId { get; set; }

        /// <summary>
        /// Gets or sets the Customer Type Id.
        /// </summary>
        public int? CustomerTypeId { get; set; }

        /// <summary>
        /// Gets or sets the payment provider id.
        /// </summary>
        public int PaymentProviderId { get; set; }

        /// <summary>
        /// Gets or sets payment method.
        /// </summary>
        public PaymentMethodValue DefaultPaymentMethod { get; set; }
    }
}
