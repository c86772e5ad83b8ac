/*
 * Key and value pair read by InterpolateBehavior, declared as bindable properties so each side can
 * be bound in XAML; both default to the empty string. A change to either raises PropertyChanged,
 * which the behavior listens to in order to recompute its text.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

using BindableProperty = Xamarin.Forms.BindableProperty;

namespace GalroNex.Pantheon.Common.Behaviors
{
    public sealed class Interpolation : BindableObject
    {
        public static readonly BindableProperty KeyProperty =
            BindableProperty.Create(
                nameof(Key),
                typeof(string),
                typeof(Interpolation),
                string.Empty,
                BindingMode.TwoWay);

        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(
                nameof(Value),
                typeof(string),
                typeof(Interpolation),
                string.Empty,
                BindingMode.TwoWay);

        public string Key
        {
            get => (string)GetValue(KeyProperty);
            set => SetValue(KeyProperty, value);
        }

        public string Value
        {
            get => (string)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }
    }
}
