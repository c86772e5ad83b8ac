/*
 * Defines constant string keys for transaction filters, with each value reachable under two names
 * that compare equal.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Models.Models.Invoices
{
    public static class TransactionsFilterKeys
    {
        public const string LOCATION_FILTER_KEY = "Location";

        public const string TYPE_FILTER_KEY = "Type";

        public const string STATUS_FILTER_KEY = "Status";

        public const string DATE_RANGE_FILTER_KEY = "DateRange";

        public const string Location = LOCATION_FILTER_KEY;

        public const string Type = TYPE_FILTER_KEY;

        public const string Status = STATUS_FILTER_KEY;

        /// <summary>
        /// ExpiryDate resolves to "DateRange", the same key as DATE_RANGE_FILTER_KEY, not a
        /// separate expiry value.
        /// </summary>
        public const string ExpiryDate = DATE_RANGE_FILTER_KEY;
    }
}
