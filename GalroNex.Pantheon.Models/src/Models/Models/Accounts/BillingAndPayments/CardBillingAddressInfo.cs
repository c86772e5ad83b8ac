/*
 * Pairs a billing address with a phone number, both typed from the imported namespaces.
 */
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public sealed class CardBillingAddressInfo
    {
        public Address BillingAddress { get; set; }

        public PhoneNumber PhoneNumber { get; set; }
    }
}
