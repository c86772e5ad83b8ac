using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Core.Common.Helpers.Direction;

namespace GalroNex.Pantheon.Common.MarkupExtensions
{
    [ContentProperty(nameof(Value))]
    public class FlowDirectionThicknessExtension : IMarkupExtension
    {
        /// <summary>
        /// Gets or sets the thickness; left and right are swapped for right-to-left languages.
        /// </summary>
        /// <value>The thickness.</value>
        public Thickness Value { get; set; }

        // The sides one by one, as the callers' XAML sets them (Left=15, Top=0, ...).
        public double Left { get => Value.Left; set => Value = new Thickness(value, Value.Top, Value.Right, Value.Bottom); }
        public double Top { get => Value.Top; set => Value = new Thickness(Value.Left, value, Value.Right, Value.Bottom); }
        public double Right { get => Value.Right; set => Value = new Thickness(Value.Left, Value.Top, value, Value.Bottom); }
        public double Bottom { get => Value.Bottom; set => Value = new Thickness(Value.Left, Value.Top, Value.Right, value); }

        /// <summary>
        /// Mirrors a thickness for right-to-left languages by swapping Left and Right; Top and
        /// Bottom are kept.
        /// </summary>
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            FlowDirection direction = FlowDirectionHelper.Instance.Direction;

            if (direction == FlowDirection.RightToLeft)
            {
                // For example, '0,0,16,5' (left 0, right 16) becomes left 16, right 0, bottom 5.
                var transformedValue = new Thickness(Value.Right,Value.Top,Value.Left,Value.Bottom);

                return transformedValue;
            }

            return Value;
        }
    }
}
