using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// A number between MinValue and MaxValue with minus and plus buttons that step it by
    /// IncrementValue; each change runs Command with CommandParameter.
    /// </summary>
    public class QuantityPicker : StackLayout
    {
        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(nameof(Value), typeof(int), typeof(QuantityPicker), 0, BindingMode.TwoWay);

        public static readonly BindableProperty MinValueProperty =
            BindableProperty.Create(nameof(MinValue), typeof(int), typeof(QuantityPicker), 0);

        public static readonly BindableProperty MaxValueProperty =
            BindableProperty.Create(nameof(MaxValue), typeof(int), typeof(QuantityPicker), int.MaxValue);

        public static readonly BindableProperty IncrementValueProperty =
            BindableProperty.Create(nameof(IncrementValue), typeof(int), typeof(QuantityPicker), 1);

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(QuantityPicker));

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(QuantityPicker));

        public QuantityPicker()
        {
            Orientation = StackOrientation.Horizontal;

            var valueLabel = new Label { VerticalTextAlignment = TextAlignment.Center, HorizontalTextAlignment = TextAlignment.Center, WidthRequest = 40 };
            valueLabel.SetBinding(Label.TextProperty, new Binding(nameof(Value), source: this));

            Children.Add(new Button { Text = "-", AutomationId = "DecreaseButton", Command = new Command(() => Step(-IncrementValue)) });
            Children.Add(valueLabel);
            Children.Add(new Button { Text = "+", AutomationId = "IncreaseButton", Command = new Command(() => Step(IncrementValue)) });
        }

        public int Value
        {
            get => (int)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public int MinValue
        {
            get => (int)GetValue(MinValueProperty);
            set => SetValue(MinValueProperty, value);
        }

        public int MaxValue
        {
            get => (int)GetValue(MaxValueProperty);
            set => SetValue(MaxValueProperty, value);
        }

        public int IncrementValue
        {
            get => (int)GetValue(IncrementValueProperty);
            set => SetValue(IncrementValueProperty, value);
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

        private void Step(int step)
        {
            var value = Math.Min(Math.Max(Value + step, MinValue), MaxValue);
            if (value == Value)
            {
                return;
            }

            Value = value;
            if (Command?.CanExecute(CommandParameter) == true)
            {
                Command.Execute(CommandParameter);
            }
        }
    }
}
