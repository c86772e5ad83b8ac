/*
 * A country picker built on a Grid that exposes six bindable properties: text, selected text, a
 * selected item image, a command and two border-visibility flags. Each CLR property is a thin
 * wrapper over GetValue and SetValue, so bindings, styles and code all read and write the same
 * bindable store. The constructor loads the XAML layout compiled at build time.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class CountryPicker : Grid
    {
        /// <summary>
        /// Every property here defaults to TwoWay binding, so a value changed on the control flows
        /// back to the bound source without setting Mode in markup.
        /// </summary>
        public static readonly new BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), 
            typeof(Picker), defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty SelectedTextProperty = BindableProperty.Create(nameof(SelectedText), typeof(string), 
            typeof(Picker), defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty SelectedItemImageProperty =
            BindableProperty.Create(nameof(SelectedItemImage), typeof(ImageSource), typeof(Picker),
                defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand),
            typeof(Picker), defaultBindingMode: BindingMode.TwoWay);
        /// <summary>
        /// Both border flags default to true, so the borders show unless a page sets them to false.
        /// </summary>
        public static readonly BindableProperty IsTopBorderVisibleProperty =
            BindableProperty.Create(nameof(IsTopBorderVisible), typeof(bool), typeof(Picker), true,
                BindingMode.TwoWay);
        public static readonly BindableProperty IsBottomBorderVisibleProperty =
            BindableProperty.Create(nameof(IsBottomBorderVisible), typeof(bool), typeof(Picker), true,
                BindingMode.TwoWay);

        public CountryPicker()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Silences the CA1721 analyzer warning for this property only.
        /// </summary>
        [SuppressMessage("Design", "CA1721:Property names should not match get methods")]
        public string Text
        {
            // No default value is given, so this returns null until a value is set or bound.
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public string SelectedText
        {
            get => (string)GetValue(SelectedTextProperty);
            set => SetValue(SelectedTextProperty, value);
        }

        public ImageSource SelectedItemImage
        {
            get => (ImageSource)GetValue(SelectedItemImageProperty);
            set => SetValue(SelectedItemImageProperty, value);
        }

        /// <summary>
        /// The command is only stored here; nothing in this class executes it.
        /// </summary>
        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public bool IsTopBorderVisible
        {
            get => (bool)GetValue(IsTopBorderVisibleProperty);
            set => SetValue(IsTopBorderVisibleProperty, value);
        }

        public bool IsBottomBorderVisible
        {
            get => (bool)GetValue(IsBottomBorderVisibleProperty);
            set => SetValue(IsBottomBorderVisibleProperty, value);
        }
    }
}
