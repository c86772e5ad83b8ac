/*
 * A title-and-value row control that keeps its title text, value text and bottom separator
 * visibility in Xamarin.Forms bindable properties, with plain property wrappers over them. All
 * three bind two-way by default, and InitializeComponent builds the view from its paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.Components
{
    public partial class DetailsItemView : StackLayout
    {
        /// <summary>
        /// The default of default leaves the title null until it is set or bound.
        /// </summary>
        public static readonly BindableProperty FieldTitleProperty =
            BindableProperty.Create(propertyName: nameof(FieldTitle), returnType: typeof(string), declaringType: typeof(DetailsItemView), defaultValue: default, defaultBindingMode: BindingMode.TwoWay);

        public string FieldTitle
        {
            // Bindings call SetValue directly and skip this wrapper, so logic added to the getter
            // or setter would not run on bound updates.
            get { return (string)GetValue(FieldTitleProperty); }
            set { SetValue(FieldTitleProperty, value); }
        }

        public static readonly BindableProperty FieldValueProperty =
            BindableProperty.Create(propertyName: nameof(FieldValue), returnType: typeof(string), declaringType: typeof(DetailsItemView), defaultValue: default, defaultBindingMode: BindingMode.TwoWay);

        public string FieldValue
        {
            get { return (string)GetValue(FieldValueProperty); }
            set { SetValue(FieldValueProperty, value); }
        }

        /// <summary>
        /// Defaults to true, so the separator shows unless a caller turns it off.
        /// </summary>
        public static readonly BindableProperty IsBottomSeparatorVisibleProperty =
            BindableProperty.Create(propertyName: nameof(IsBottomSeparatorVisible), returnType: typeof(bool), declaringType: typeof(DetailsItemView), defaultValue: true, defaultBindingMode: BindingMode.TwoWay);

        public bool IsBottomSeparatorVisible
        {
            get { return (bool)GetValue(IsBottomSeparatorVisibleProperty); }
            set { SetValue(IsBottomSeparatorVisibleProperty, value); }
        }

        public DetailsItemView()
        {
            InitializeComponent();
        }
    }
}
