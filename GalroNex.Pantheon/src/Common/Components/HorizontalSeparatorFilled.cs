/*
 * A Xamarin.Forms view that declares the bindable properties of a horizontal separator band: its
 * fill and line colours, whether its upper and lower borders show, a primary flag, its height and
 * its vertical placement. There is no drawing logic here. SeparatorHeight and
 * SeparatorVerticalOptions copy each new value onto the inherited HeightRequest and
 * VerticalOptions, so setting them changes layout. The other properties only store their values.
 */
using GalroNex.Pantheon.Configuration;
using GalroNex.Pantheon.Core.Common;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    public sealed class HorizontalSeparatorFilled : View
    {
        /// <summary>
        /// Defaults to true, so the lower border shows unless it is switched off.
        /// </summary>
        public static readonly BindableProperty IsLowerBorderVisibleProperty =
            BindableProperty.Create(nameof(IsLowerBorderVisible),
                typeof(bool),
                typeof(HorizontalSeparatorFilled),
                defaultValue: true);

        /// <summary>
        /// Defaults to false, so a separator is not primary unless it is marked as such.
        /// </summary>
        public static readonly BindableProperty IsPrimarySeparatorProperty =
            BindableProperty.Create(nameof(IsPrimarySeparator),
                typeof(bool),
                typeof(HorizontalSeparatorFilled),
                defaultValue: false);

        public static readonly BindableProperty IsUpperBorderVisibleProperty =
            BindableProperty.Create(nameof(IsUpperBorderVisible),
                typeof(bool),
                typeof(HorizontalSeparatorFilled),
                defaultValue: true);

        /// <summary>
        /// The default fill is black at 0.2 alpha, which gives a translucent dark band over
        /// whatever lies behind it.
        /// </summary>
        public static readonly BindableProperty SeparatorColorProperty =
            BindableProperty.Create(nameof(SeparatorColor),
                typeof(Color),
                typeof(HorizontalSeparatorFilled),
                defaultValue: Color.FromRgba(0, 0, 0, 0.2));

        /// <summary>
        /// The height of the filled band; -1 leaves it to the layout, as with FillAndExpand.
        /// </summary>
        public static readonly BindableProperty SeparatorHeightProperty =
            BindableProperty.Create(nameof(SeparatorHeight),
                typeof(double),
                typeof(HorizontalSeparatorFilled),
                defaultValue: -1d,
                propertyChanged: (bindable, oldValue, newValue) => ((HorizontalSeparatorFilled)bindable).HeightRequest = (double)newValue);

        /// <summary>
        /// The change callback fires only when the value differs from the old one. The default of
        /// Start is therefore never copied to VerticalOptions until another value is set.
        /// </summary>
        public static readonly BindableProperty SeparatorVerticalOptionsProperty =
            BindableProperty.Create(nameof(SeparatorVerticalOptions),
                typeof(LayoutOptions),
                typeof(HorizontalSeparatorFilled),
                defaultValue: LayoutOptions.Start,
                propertyChanged: (bindable, oldValue, newValue) => ((HorizontalSeparatorFilled)bindable).VerticalOptions = (LayoutOptions)newValue);

        /// <summary>
        /// Color.Default means no explicit colour is chosen, and nothing here replaces it.
        /// </summary>
        public static readonly BindableProperty LineColorProperty =
            BindableProperty.Create(nameof(LineColor),
                typeof(Color),
                typeof(HorizontalSeparatorFilled),
                defaultValue: Color.Default);

        /// <summary>
        /// Setting this writes HeightRequest through the change callback. The default of -1 is
        /// never pushed, but it already matches HeightRequest's own default of -1, so the layout
        /// still sizes the view.
        /// </summary>
        public double SeparatorHeight
        {
            get => (double)GetValue(SeparatorHeightProperty);
            set => SetValue(SeparatorHeightProperty, value);
        }

        /// <summary>
        /// The callback copies this value onto VerticalOptions in one direction only. Assigning
        /// VerticalOptions directly afterwards leaves this property unchanged, so the two can
        /// disagree.
        /// </summary>
        public LayoutOptions SeparatorVerticalOptions
        {
            get => (LayoutOptions)GetValue(SeparatorVerticalOptionsProperty);
            set => SetValue(SeparatorVerticalOptionsProperty, value);
        }

        public Color LineColor
        {
            get => (Color)GetValue(LineColorProperty);
            set => SetValue(LineColorProperty, value);
        }

        public bool IsLowerBorderVisible
        {
            get => (bool)GetValue(IsLowerBorderVisibleProperty);
            set => SetValue(IsLowerBorderVisibleProperty, value);
        }

        public bool IsPrimarySeparator
        {
            get => (bool)GetValue(IsPrimarySeparatorProperty);
            set => SetValue(IsPrimarySeparatorProperty, value);
        }

        public bool IsUpperBorderVisible
        {
            get => (bool)GetValue(IsUpperBorderVisibleProperty);
            set => SetValue(IsUpperBorderVisibleProperty, value);
        }

        public Color SeparatorColor
        {
            get => (Color)GetValue(SeparatorColorProperty);
            set => SetValue(SeparatorColorProperty, value);
        }
       
    }   
}
