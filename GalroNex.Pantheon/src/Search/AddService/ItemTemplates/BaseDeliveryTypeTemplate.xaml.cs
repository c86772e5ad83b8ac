/*
 * Renders one delivery-type service row as a Xamarin.Forms view whose commands, labels, price,
 * expandable content and slot options are all exposed as bindable properties. Assigning TotalPrice
 * fires OnPriceChanged, which takes the row's BindingContext as a ServiceModel and passes it, with
 * the new amount, to UpdatePrice on a background task. UpdatePrice formats the amount through
 * IPriceDisplayService and writes the text into PriceSpan on the main thread. The remove button
 * hands its own BindingContext to RemoveCommand.
 */
using System;
using System.Threading.Tasks;
using DryIoc;
using GalroNex.Pantheon.Core;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Search.AddService.ItemTemplates
{
    public partial class BaseDeliveryTypeTemplate : ContentView
    {
        public static readonly BindableProperty CommandProperty =
           BindableProperty.Create(nameof(Command), typeof(System.Windows.Input.ICommand), typeof(BaseDeliveryTypeTemplate));

        public static readonly BindableProperty RemoveCommandProperty =
          BindableProperty.Create(nameof(RemoveCommand), typeof(System.Windows.Input.ICommand), typeof(BaseDeliveryTypeTemplate));

        public static readonly BindableProperty CommandParameterProperty =
           BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(BaseDeliveryTypeTemplate));

        public static readonly BindableProperty ServiceNameProperty =
           BindableProperty.Create(nameof(ServiceName), typeof(string), typeof(BaseDeliveryTypeTemplate));

        public static readonly BindableProperty ServicePriceProperty =
          BindableProperty.Create(nameof(ServicePrice), typeof(string), typeof(BaseDeliveryTypeTemplate));

        /// <summary>
        /// TotalPrice is the only property with a change callback, so every new value starts an
        /// asynchronous reformat of PriceSpan instead of being shown directly.
        /// </summary>
        public static readonly BindableProperty TotalPriceProperty =
          BindableProperty.Create(nameof(TotalPrice), typeof(decimal), typeof(BaseDeliveryTypeTemplate), propertyChanged: OnPriceChanged);

        public static readonly BindableProperty ExpandedContentProperty =
          BindableProperty.Create(nameof(ExpandedContent), typeof(View), typeof(BaseDeliveryTypeTemplate));

        /// <summary>
        /// Defaults to 1 until a binding or setter supplies another value.
        /// </summary>
        public static readonly BindableProperty MaxPickerValueProperty =
          BindableProperty.Create(nameof(MaxPickerValue), typeof(int), typeof(BaseDeliveryTypeTemplate), defaultValue: 1);

        public static readonly BindableProperty TimePickerCommandProperty =
          BindableProperty.Create(nameof(TimePickerCommand), typeof(System.Windows.Input.ICommand), typeof(BaseDeliveryTypeTemplate));

        /// <summary>
        /// TwoWay by default, so a change made through this property is pushed back to the bound
        /// source even when the binding does not set Mode.
        /// </summary>
        public static readonly BindableProperty ApplyToAllSlotsProperty =
          BindableProperty.Create(nameof(ApplyToAllSlots), typeof(bool), typeof(BaseDeliveryTypeTemplate), defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty IsApplyToAllSlotsVisibleProperty =
          BindableProperty.Create(nameof(IsApplyToAllSlotsVisible), typeof(bool), typeof(BaseDeliveryTypeTemplate));

        /// <summary>
        /// The positional argument is the default value, so rows can expand unless CanExpand is set
        /// to false.
        /// </summary>
        public static readonly BindableProperty CanExpandProperty =
          BindableProperty.Create(nameof(CanExpand), typeof(bool), typeof(BaseDeliveryTypeTemplate), true);

        private readonly IPriceDisplayService _priceDisplayService;

        public System.Windows.Input.ICommand Command
        {
            get => (System.Windows.Input.ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public System.Windows.Input.ICommand RemoveCommand
        {
            get => (System.Windows.Input.ICommand)GetValue(RemoveCommandProperty);
            set => SetValue(RemoveCommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public string ServiceName
        {
            get => (string)GetValue(ServiceNameProperty);
            set => SetValue(ServiceNameProperty, value);
        }

        public bool ApplyToAllSlots
        {
            get => (bool)GetValue(ApplyToAllSlotsProperty);
            set => SetValue(ApplyToAllSlotsProperty, value);
        }

        public string ServicePrice
        {
            get => (string)GetValue(ServicePriceProperty);
            set => SetValue(ServicePriceProperty, value);
        }

        public decimal TotalPrice
        {
            get => (decimal)GetValue(TotalPriceProperty);
            set => SetValue(TotalPriceProperty, value);
        }

        public int MaxPickerValue
        {
            get => (int)GetValue(MaxPickerValueProperty);
            set => SetValue(MaxPickerValueProperty, value);
        }

        public View ExpandedContent
        {
            get => (View)GetValue(ExpandedContentProperty);
            set => SetValue(ExpandedContentProperty, value);
        }

        public bool IsApplyToAllSlotsVisible
        {
            get => (bool)GetValue(IsApplyToAllSlotsVisibleProperty);
            set => SetValue(IsApplyToAllSlotsVisibleProperty, value);
        }

        public bool CanExpand
        {
            get => (bool)GetValue(CanExpandProperty);
            set => SetValue(CanExpandProperty, value);
        }

        public System.Windows.Input.ICommand TimePickerCommand
        {
            get => (System.Windows.Input.ICommand)GetValue(TimePickerCommandProperty);
            set => SetValue(TimePickerCommandProperty, value);
        }

        public BaseDeliveryTypeTemplate()
        {
            InitializeComponent();

            // The price service is resolved once per template. The scope is disposed right after
            // resolution, but the resolved instance is kept in the field for every later
            // UpdatePrice call.
            using (var scope = AppContainer.Instance.OpenScope())
                _priceDisplayService = scope.Resolve<IPriceDisplayService>();

            RemoveButton.Clicked += RemoveButton_Clicked;
        }

        ~BaseDeliveryTypeTemplate()
        {
            RemoveButton.Clicked -= RemoveButton_Clicked;
        }

        private void RemoveButton_Clicked(object sender, EventArgs e)
        {
            // The parameter passed to RemoveCommand is the button's BindingContext, not
            // CommandParameter. That context is inherited from the row unless the button sets its
            // own.
            object dataContext = (sender as BindableObject).BindingContext;

            // CanExecute is checked first, so a click while the command reports it cannot run does
            // nothing.
            if (RemoveCommand != null && RemoveCommand.CanExecute(dataContext))
            {
                RemoveCommand?.Execute(dataContext);
            }
        }

        private static void OnPriceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var template = bindable as BaseDeliveryTypeTemplate;
            // The model supplies only the currency and country code; the amount itself comes from
            // the new property value.
            var service = template.BindingContext as ServiceModel;

            // This unboxing relies on TotalPriceProperty being declared as decimal.
            var price = (decimal)newValue;

            // The formatting task is handed to FireAndForgetSafeAsync rather than awaited, so the
            // property change returns at once. If TotalPrice changes twice quickly, two formats
            // run side by side and whichever finishes last sets PriceSpan.
            Task.Run(() => template.UpdatePrice(price, service)).FireAndForgetSafeAsync();
        }

        /// <summary>
        /// For example, a price of 12.5 is sent to FormatPrice with service.Price.Currency and
        /// service.Price.CountryIsoCode, and the string it returns becomes the span text. Because
        /// the method is public, callers can refresh the price without changing TotalPrice.
        /// </summary>
        public async Task UpdatePrice(decimal price, ServiceModel service)
        {
            var displayPrice = await _priceDisplayService.FormatPrice(price, service.Price.Currency, service.Price.CountryIsoCode);

            // OnPriceChanged calls this method from a thread-pool task, so the span update is
            // marshalled back to the main thread.
            await DeviceExtensions.InvokeOnMainThreadAsync(() => PriceSpan.Text = displayPrice);
        }
    }
}
