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
