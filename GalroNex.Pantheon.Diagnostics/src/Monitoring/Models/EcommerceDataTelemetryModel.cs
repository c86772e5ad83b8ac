/*
 * Holds the transaction and item fields of one ecommerce event for telemetry and turns them into
 * readable text. ToString pairs each field's label line with a check that the field is set and
 * hands both to AppendLineWithPredicate, so string fields are tested against null and nullable
 * numbers against HasValue.
 */
using System.Text;
using GalroNex.Pantheon.Diagnostics.Extensions;

namespace GalroNex.Pantheon.Diagnostics.Monitoring.Models
{
    public sealed class EcommerceDataTelemetryModel
    {
        public string TransactionId { get; set; }

        public decimal? Value { get; set; }

        public string Tax { get; set; }

        public string Shipping { get; set; }

        public string Currency { get; set; }

        public string Coupon { get; set; }

        public string ItemId { get; set; }

        public string ItemName { get; set; }

        public string Affiliation { get; set; }

        public decimal? Price { get; set; }

        public string ItemBrand { get; set; }

        public string ItemCategory { get; set; }

        public string ItemCategory2 { get; set; }

        public string ItemCategory3 { get; set; }

        public string ItemCategory4 { get; set; }

        public string ItemCategory5 { get; set; }

        public int? Quantity { get; set; }

        /// <summary>
        /// The lines come out in a fixed order that is not the property order: Currency, Shipping,
        /// Coupon and Affiliation follow Quantity, and categories 2 to 5 come last.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            // Each label line is built before its check is made, and the predicate decides whether
            // it is used. An empty string still passes the null test, so an empty TransactionId
            // gives the line "Transaction Id: ".
            builder.AppendLineWithPredicate("Transaction Id: " + TransactionId, () => TransactionId != null);
            // string.Format uses the current culture for the nullable decimal, so the decimal
            // separator depends on the thread culture, and 12.5 may appear as 12,5.
            builder.AppendLineWithPredicate(string.Format("Value: {0}", Value), () => Value.HasValue);
            builder.AppendLineWithPredicate("Tax: " + Tax, () => Tax != null);
            builder.AppendLineWithPredicate("Item Name: " + ItemName, () => ItemName != null);
            builder.AppendLineWithPredicate("Item Id: " + ItemId, () => ItemId != null);
            builder.AppendLineWithPredicate(string.Format("Price: {0}", Price), () => Price.HasValue);
            builder.AppendLineWithPredicate("Item Brand: " + ItemBrand, () => ItemBrand != null);
            builder.AppendLineWithPredicate("Item Category: " + ItemCategory, () => ItemCategory != null);
            builder.AppendLineWithPredicate(string.Format("Quantity: {0}", Quantity), () => Quantity.HasValue);
            builder.AppendLineWithPredicate("Currency: " + Currency, () => Currency != null);
            builder.AppendLineWithPredicate("Shipping: " + Shipping, () => Shipping != null);
            builder.AppendLineWithPredicate("Coupon: " + Coupon, () => Coupon != null);
            builder.AppendLineWithPredicate("Affiliation: " + Affiliation, () => Affiliation != null);
            builder.AppendLineWithPredicate("Item Category 2: " + ItemCategory2, () => ItemCategory2 != null);
            builder.AppendLineWithPredicate("Item Category 3: " + ItemCategory3, () => ItemCategory3 != null);
            builder.AppendLineWithPredicate("Item Category 4: " + ItemCategory4, () => ItemCategory4 != null);
            builder.AppendLineWithPredicate("Item Category 5: " + ItemCategory5, () => ItemCategory5 != null);

            return builder.ToString();
        }
    }
}
