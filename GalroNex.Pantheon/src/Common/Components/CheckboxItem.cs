using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// A row with a check box and its text between optional borders; a tap runs Command with
    /// CommandParameter, and the command flips the tick it binds.
    /// </summary>
    public class CheckboxItem : Grid
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(CheckboxItem));

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(CheckboxItem), Color.Default);

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameof(FontSize), typeof(double), typeof(CheckboxItem), 16d);

        public static readonly BindableProperty IsCheckboxCheckedProperty =
            BindableProperty.Create(nameof(IsCheckboxChecked), typeof(bool), typeof(CheckboxItem), false, BindingMode.TwoWay);

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(CheckboxItem));

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(CheckboxItem));

        public static readonly BindableProperty IsTopBorderVisibleProperty =
            BindableProperty.Create(nameof(IsTopBorderVisible), typeof(bool), typeof(CheckboxItem), false);

        public static readonly BindableProperty IsBottomBorderVisibleProperty =
            BindableProperty.Create(nameof(IsBottomBorderVisible), typeof(bool), typeof(CheckboxItem), true);

        public CheckboxItem()
        {
            var checkBox = new CheckBox { InputTransparent = true, VerticalOptions = LayoutOptions.Center };
            checkBox.SetBinding(CheckBox.IsCheckedProperty, new Binding(nameof(IsCheckboxChecked), source: this));

            var label = new Label { VerticalTextAlignment = TextAlignment.Center };
            label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            label.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));
            label.SetBinding(Label.FontSizeProperty, new Binding(nameof(FontSize), source: this));

            var topBorder = new BoxView { HeightRequest = 1, Color = Color.LightGray, VerticalOptions = LayoutOptions.Start };
            topBorder.SetBinding(IsVisibleProperty, new Binding(nameof(IsTopBorderVisible), source: this));
            var bottomBorder = new BoxView { HeightRequest = 1, Color = Color.LightGray, VerticalOptions = LayoutOptions.End };
            bottomBorder.SetBinding(IsVisibleProperty, new Binding(nameof(IsBottomBorderVisible), source: this));

            Padding = new Thickness(16, 12);
            Children.Add(new StackLayout { Orientation = StackOrientation.Horizontal, Children = { checkBox, label } });
            Children.Add(topBorder);
            Children.Add(bottomBorder);

            GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(Toggle) });
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        public bool IsCheckboxChecked
        {
            get => (bool)GetValue(IsCheckboxCheckedProperty);
            set => SetValue(IsCheckboxCheckedProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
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

        private void Toggle()
        {
            if (Command?.CanExecute(CommandParameter) == true)
            {
                Command.Execute(CommandParameter);
            }
        }
    }
}
