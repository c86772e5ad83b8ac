/*
 * Holds the figures of a booking price and turns them into a readable multi-line text. It derives
 * from ObservableObject, but only AmountExTaxFormatted, TotalPrice, TotalPriceFormatted, UnitPrice
 * and UnitPriceFormatted go through SetProperty and raise change notifications. All other setters
 * write the field directly, so views bound to those properties are not told when they change. No
 * figure is computed from another here; each one is set from outside.
 */
using GalroNex.Pantheon.Models.Models.Common;
using System.Text;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Booking
{
    public class Price : ObservableObject
    {
        private decimal _amountExTax;
        private string _amountExTaxFormatted;
        private decimal _tax;
        private decimal _totalPrice;
        private string _totalPriceFormatted;
        private decimal _unitPrice;
        private string _unitPriceFormatted;
        private decimal _totalDiscount;
        private IdNamePair _unit;
        private decimal _unitDiscount;
        private Currency _currency;
        private float _discountPercentage;
        private decimal? _servicesFee;
        private string _countryIsoCode;

        /// <summary>
        /// Amount excluding the tax
        /// </summary>
        public decimal AmountExTax { get => _amountExTax; set => _amountExTax = value; }

        /// <summary>
        /// The formatted strings are stored apart from their decimals and change only when they are
        /// set themselves, so a new AmountExTax, TotalPrice or UnitPrice leaves the matching text
        /// as it was.
        /// </summary>
        public string AmountExTaxFormatted
        {
            get => _amountExTaxFormatted;
            set => SetProperty(ref _amountExTaxFormatted, value);
        }
        public decimal Tax { get => _tax; set => _tax = value; }
        public decimal TotalPrice { get => _totalPrice; set => SetProperty(ref _totalPrice, value); }

        public string TotalPriceFormatted
        {
            get => _totalPriceFormatted;
            set => SetProperty(ref _totalPriceFormatted, value);
        }

        public decimal UnitPrice { get => _unitPrice; set => SetProperty(ref _unitPrice, value); }

        public string UnitPriceFormatted
        {
            get => _unitPriceFormatted;
            set => SetProperty(ref _unitPriceFormatted, value);
        }

        public decimal TotalDiscount { get => _totalDiscount; set => _totalDiscount = value; }
        public IdNamePair Unit { get => _unit; set => _unit = value; }
        public decimal UnitDiscount { get => _unitDiscount; set => _unitDiscount = value; }
        public Currency Currency { get => _currency; set => _currency = value; }
        public float DiscountPercentage { get => _discountPercentage; set => _discountPercentage = value; }
        public decimal? ServicesFee { get => _servicesFee; set => _servicesFee = value; }

        /// <summary>
        /// Appends one line per figure with AppendLine, so the result ends with a newline.
        /// Currency, CountryIsoCode and the formatted strings are not included.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(string.Format(R.name_value, R.amount_ex_tax, AmountExTax));
            sb.AppendLine(string.Format(R.name_value, R.tax, Tax));
            // TotalPrice and UnitPrice are labelled with nameof rather than a label from R, so
            // these two labels read exactly "TotalPrice" and "UnitPrice".
            sb.AppendLine(string.Format(R.name_value, nameof(TotalPrice), TotalPrice));
            sb.AppendLine(string.Format(R.name_value, nameof(UnitPrice), UnitPrice));
            sb.AppendLine(string.Format(R.name_value, R.total_discount, TotalDiscount));
            // When Unit is null, Unit?.Id and Unit?.Name pass null, and string.Format writes null
            // as empty text; a null ServicesFee below is written the same way.
            sb.AppendLine(string.Format(R.unit_id_with_name, R.id, Unit?.Id, Unit?.Name));
            sb.AppendLine(string.Format(R.name_value, R.unit_discount, UnitDiscount));
            sb.AppendLine(string.Format(R.name_value, R.discount_percentage, DiscountPercentage));
            sb.AppendLine(string.Format(R.name_value, R.services_fee, ServicesFee));

            return sb.ToString();
        }

        /// <summary>
        /// Plain setter without SetProperty, and not part of ToString.
        /// </summary>
        public string CountryIsoCode
        {
            get => _countryIsoCode;
            set => _countryIsoCode = value;
        }
    }
}
