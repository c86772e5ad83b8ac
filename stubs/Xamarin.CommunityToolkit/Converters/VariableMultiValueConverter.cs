// Stand-in for Xamarin.CommunityToolkit's VariableMultiValueConverter (not served by any registry here): only the members this app calls.
using System;
using System.Globalization;
using System.Linq;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Converters
{
    // Combines bound bools: all, any, none, or exactly Count of them true. A non-bool input gives false.
    public class VariableMultiValueConverter : IMultiValueConverter
    {
        public MultiBindingCondition ConditionType { get; set; }

        public int Count { get; set; }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null || values.Length == 0 || !values.All(value => value is bool))
                return false;

            var trueCount = values.Count(value => (bool)value);
            return ConditionType switch
            {
                MultiBindingCondition.All => trueCount == values.Length,
                MultiBindingCondition.Any => trueCount > 0,
                MultiBindingCondition.Exact => trueCount == Count,
                MultiBindingCondition.None => trueCount == 0,
                _ => false,
            };
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) =>
            throw new NotImplementedException();
    }
}
