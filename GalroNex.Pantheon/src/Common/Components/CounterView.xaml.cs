/*
 * A quantity stepper whose minus and plus taps move a bindable Quantity between 1 and MaxQuantity.
 * It also exposes IsMaxValue, which is true when Quantity equals MaxQuantity. That flag is
 * recomputed from every entry path: the Quantity setter, the tap handlers and the property-changed
 * callback shared by Quantity and MaxQuantity.
 */
using System;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    public sealed partial class CounterView : StackLayout
    {
        /// <summary>
        /// Two-way, so taps flow back to the bound source. Values set by a binding go through
        /// SetValue without the Quantity setter, so the callback is what keeps IsMaxValue current.
        /// </summary>
        public static readonly BindableProperty QuantityProperty =
                   BindableProperty.Create(nameof(Quantity),
                   typeof(int),
                   typeof(CounterView),
                   0,
                   BindingMode.TwoWay,
                   null,
                   OnPropertyChanged);

        /// <summary>
        /// Defaults to int.MaxValue, so the plus tap has no practical ceiling until a value is
        /// bound.
        /// </summary>
        public static readonly BindableProperty MaxQuantityProperty =
                   BindableProperty.Create(nameof(MaxQuantity),
                   typeof(int),
                   typeof(CounterView),
                   int.MaxValue,
                   BindingMode.OneWay,
                   null,
                   OnPropertyChanged);

        public static readonly BindableProperty IsMaxValueProperty =
                 BindableProperty.Create(nameof(IsMaxValue),
                 typeof(bool),
                 typeof(CounterView),
                 false,
                 BindingMode.OneWay);

        public CounterView()
        {
            InitializeComponent();
        }

        public int Quantity
        {
            get { return (int)GetValue(QuantityProperty); }
            set
            {
                SetValue(QuantityProperty, value);
                UpdateIsMaxValue();
            }
        }

        public int MaxQuantity
        {
            get { return (int)GetValue(MaxQuantityProperty); }
            set
            {
                SetValue(MaxQuantityProperty, value);
            }
        }

        public bool IsMaxValue
        {
            get { return (bool)GetValue(IsMaxValueProperty); }
            set
            {
                SetValue(IsMaxValueProperty, value);
            }
        }

        public void UpdateIsMaxValue()
        {
            // For example, Quantity 5 with MaxQuantity 5 gives true, while 4 with 5 gives false.
            IsMaxValue = Quantity == MaxQuantity;
        }

        void MinusFrame_Tapped(object sender, EventArgs e)
        {
            // At 1 a minus tap leaves Quantity unchanged, so taps never take it below 1.
            if (Quantity > 1)
            {
                Quantity -= 1;
            }

            UpdateIsMaxValue();
        }

        void PlusFrame_Tapped(object sender, EventArgs e)
        {
            // The strict comparison means Quantity is below MaxQuantity before the increment, so
            // adding 1 cannot pass int.MaxValue.
            if (Quantity < MaxQuantity)
            {
                Quantity += 1;
            }

            UpdateIsMaxValue();
        }

        static void OnPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is CounterView CounterView)
            {
                CounterView.UpdateIsMaxValue();
            }
        }
    }
}
