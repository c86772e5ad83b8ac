/*
 * Carries a saved payment card's details for display and selection as settable properties, and
 * implements IPaymentItem. Only the last four digits of the card number are held.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public sealed class PaymentCard : IPaymentItem
    {
        public string Id { get; set; }
        
        public int CardTypeId { get; set; }

        public string CardTypeName { get; set; }

        /// <summary>
        /// Nullable, so a card may have no expiry date; IsExpired is a separate stored flag and is
        /// not computed from this value.
        /// </summary>
        public DateTime? CardExpire { get; set; }

        public string CardNumberLast4 { get; set; }

        public string CardEmail { get; set; }

        public string CardHolder { get; set; }

        public DateTime? CreateDate { get; set; }

        public bool IsPrimary { get; set; }

        public bool IsCompanyCard { get; set; }

        public bool IsDefault { get; set; }

        public IEnumerable<string> AvailableCentreNumbers { get; set; }

        public bool IsExpired { get; set; }

        /// <summary>
        /// Has no storage of its own and reads and writes IsPrimary, so setting either property
        /// changes both.
        /// </summary>
        public bool IsSelected
        {
            get { return IsPrimary; }
            set { IsPrimary = value; }
        }
        
        public CardBillingAddressInfo BillingAddress { get; set; }
        
        public int? PaymentProviderId { get; set; }
        
        public bool CanEdit { get; set; }
        
        public bool IsSingleUse { get; set; }
    }
}
