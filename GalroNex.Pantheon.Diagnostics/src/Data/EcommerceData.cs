/*
 * Carries the details of one purchase or booking and renders them as text, with ToString producing
 * one lowercase key=value line per property in declaration order. Numeric fields that may be
 * absent are nullable value types, so an unset field is null rather than 0 and can be told apart.
 * Most other values, money totals included, are strings and are written exactly as given. The
 * line-appending helper comes from the Extensions namespace.
 */
using System.Text;
using GalroNex.Pantheon.Diagnostics.Extensions;

namespace GalroNex.Pantheon.Diagnostics.Data
{
    public class EcommerceData
    {
        public string Transaction_id { get; set; }
        /// <summary>
        /// Value, Price and Discount are decimal? and Quantity is int?, so zero is a real value
        /// that passes the null check in ToString, while null means not supplied.
        /// </summary>
        public decimal? Value { get; set; }
        public string Tax { get; set; }
        public string Booking_purchase_order { get; set; }
        public string Payment_method { get; set; }
        /// <summary>
        /// Totals and cost are strings, so any currency or decimal formatting is whatever the
        /// caller stored.
        /// </summary>
        public string Booking_total_excl_vat { get; set; }
        public string Item_name { get; set; }
        public string Item_id { get; set; }
        public decimal? Price { get; set; }
        public string Item_brand { get; set; }
        public string Item_category { get; set; }
        public int? Quantity { get; set; }
        public string Centre_name { get; set; }
        public string Currency { get; set; }
        public string Centre_booking_date { get; set; }
        public string Recurring_type { get; set; }
        public string Special_requirements { get; set; }
        public string Room_configuration { get; set; }
        public string Centre_brand { get; set; }
        public string Centre_city { get; set; }
        public string Centre_country { get; set; }
        public string Centre_meeting_room_type { get; set; }
        public string Plan { get; set; }
        public decimal? Discount { get; set; }
        public string Centre_room_id { get; set; }
        public string Centre_room_capacity { get; set; }
        public string Centre_cost { get; set; }
        public string Booking_total_incl_vat { get; set; }
        public string Booking_reference { get; set; }

        /// <summary>
        /// Each call pairs a key= prefix with a null test on the same property, and the key is the
        /// property name in lowercase. The argument string is built before the helper runs, so for
        /// a null string property the text is still built as just key=, and only the predicate
        /// marks it as absent.
        /// </summary>
        public override string ToString()
        {
            var strReturnValue = new StringBuilder();
            // An empty string is not null, so transaction_id= with nothing after it still gets a
            // true predicate; only null makes the predicate false.
            strReturnValue.AppendLineWithPredicate("transaction_id=" + Transaction_id, () => Transaction_id != null);
            // Interpolated decimals use the current culture, so a Value of 12.5 prints as
            // value=12.5 under en-GB but value=12,5 under a culture with a decimal comma.
            strReturnValue.AppendLineWithPredicate($"value={Value}", () => Value != null);
            strReturnValue.AppendLineWithPredicate("tax=" + Tax, () => Tax != null);            
            strReturnValue.AppendLineWithPredicate("booking_purchase_order=" + Booking_purchase_order, () => Booking_purchase_order != null);
            strReturnValue.AppendLineWithPredicate("payment_method=" + Payment_method, () => Payment_method != null);
            strReturnValue.AppendLineWithPredicate("booking_total_excl_vat=" + Booking_total_excl_vat, () => Booking_total_excl_vat != null);
            strReturnValue.AppendLineWithPredicate("item_name=" + Item_name, () => Item_name != null);            
            strReturnValue.AppendLineWithPredicate("item_id=" + Item_id, () => Item_id != null);
            strReturnValue.AppendLineWithPredicate($"price={Price}", () => Price != null);            
            strReturnValue.AppendLineWithPredicate("item_brand=" + Item_brand, () => Item_brand != null);
            strReturnValue.AppendLineWithPredicate("item_category=" + Item_category, () => Item_category != null);            
            // A quantity of 0 is not null, so quantity=0 gets a true predicate and stays distinct
            // from an unset quantity.
            strReturnValue.AppendLineWithPredicate($"quantity={Quantity}", () => Quantity != null);            
            strReturnValue.AppendLineWithPredicate("centre_name=" + Centre_name, () => Centre_name != null);
            strReturnValue.AppendLineWithPredicate("currency=" + Currency, () => Currency != null);            
            strReturnValue.AppendLineWithPredicate("centre_booking_date=" + Centre_booking_date, () => Centre_booking_date != null);            
            strReturnValue.AppendLineWithPredicate("recurring_type=" + Recurring_type, () => Recurring_type != null);
            strReturnValue.AppendLineWithPredicate("special_requirements=" + Special_requirements, () => Special_requirements != null);  
            strReturnValue.AppendLineWithPredicate("room_configuration=" + Room_configuration, () => Room_configuration != null);
            strReturnValue.AppendLineWithPredicate("centre_brand=" + Centre_brand, () => Centre_brand != null);            
            strReturnValue.AppendLineWithPredicate("centre_city=" + Centre_city, () => Centre_city != null);
            strReturnValue.AppendLineWithPredicate("centre_country=" + Centre_country, () => Centre_country != null);
            strReturnValue.AppendLineWithPredicate("centre_meeting_room_type=" + Centre_meeting_room_type, () => Centre_meeting_room_type != null);
            strReturnValue.AppendLineWithPredicate("plan=" + Plan, () => Plan != null);            
            strReturnValue.AppendLineWithPredicate($"discount={Discount}", () => Discount != null);            
            strReturnValue.AppendLineWithPredicate("centre_room_id=" + Centre_room_id, () => Centre_room_id != null);            
            strReturnValue.AppendLineWithPredicate("centre_room_capacity=" + Centre_room_capacity, () => Centre_room_capacity != null);
            strReturnValue.AppendLineWithPredicate("centre_cost=" + Centre_cost, () => Centre_cost != null);            
            strReturnValue.AppendLineWithPredicate("booking_total_incl_vat=" + Booking_total_incl_vat, () => Booking_total_incl_vat != null);
            strReturnValue.AppendLineWithPredicate("booking_reference=" + Booking_reference, () => Booking_reference != null);            
            // With only Transaction_id "T1" and Price 5 set, the lines passed with a true
            // predicate are transaction_id=T1 and price=5, and every other predicate is false.
            return strReturnValue.ToString();
        }
    }
}
