// Stand-in for Xamarin.CommunityToolkit's CompareConverter (not served by any registry here): only the members this app calls.
using System;
using System.Globalization;
using Xamarin.CommunityToolkit.Extensions.Internals;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Converters
{
    // True when the value compares to ComparingValue as ComparisonOperator says.
    public class CompareConverter : ValueConverterExtension, IValueConverter
    {
        public enum OperatorType
        {
            NotEqual,
            Smaller,
            SmallerOrEqual,
            Equal,
            Greater,
            GreaterOrEqual,
        }

        public IComparable ComparingValue { get; set; }

        public OperatorType ComparisonOperator { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is IComparable comparable))
                throw new ArgumentException("Value is not an IComparable.", nameof(value));
            if (ComparingValue == null)
                throw new InvalidOperationException("ComparingValue is not set.");

            var result = comparable.CompareTo(ComparingValue);
            return ComparisonOperator switch
            {
                OperatorType.NotEqual => result != 0,
                OperatorType.Smaller => result < 0,
                OperatorType.SmallerOrEqual => result <= 0,
                OperatorType.Equal => result == 0,
                OperatorType.Greater => result > 0,
                OperatorType.GreaterOrEqual => result >= 0,
                _ => throw new InvalidOperationException($"Unknown operator {ComparisonOperator}."),
            };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotImplementedException();
    }
}
