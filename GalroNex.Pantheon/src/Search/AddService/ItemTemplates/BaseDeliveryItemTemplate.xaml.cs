/*
 * A reusable Xamarin.Forms row for one delivery service that exposes bindable properties, mostly
 * stored for bindings, and acts on two of them in code. Clicking RemoveButton runs RemoveCommand,
 * passing the button's BindingContext. Each TotalPrice change reads the ServiceModel from this
 * view's BindingContext and formats the amount in that service's currency. The formatting runs on
 * a worker task, and the result is written to PriceSpan back on the main thread. The
 * BindingContext must therefore already be a ServiceModel with a Price whenever TotalPrice
 * changes.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Search.AddService.ItemTemplates
{
    public partial class BaseDeliveryItemTemplate : ContentView
    {
        /// <summary>
        /// Of the command properties, the code-behind itself invokes only RemoveCommand; Command,
        /// CommandParameter and TimePickerCommand are only stored as bindable values here.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(
            "Command", typeof(ICommand), typeof(BaseDeliveryItemTemplate), default(ICommand));

        public static readonly BindableProperty RemoveCommandProperty = BindableProperty.Create(
            "RemoveCommand", typeof(ICommand), typeof(BaseDeliveryItemTemplate), default(ICommand));

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(
            "CommandParameter", typeof(object), typeof(BaseDeliveryItemTemplate), default(object));

        public static readonly BindableProperty ServiceNameProperty = BindableProperty.Create(
            "ServiceName", typeof(string), typeof(BaseDeliveryItemTemplate), default(string));

        /// <summary>
        /// ServicePrice is a plain string that this class never formats, unlike TotalPrice, which
        /// is turned into the PriceSpan text.
        /// </summary>
        public static readonly BindableProperty ServicePriceProperty = BindableProperty.Create(
            "ServicePrice", typeof(string), typeof(BaseDeliveryItemTemplate), default(string));

        /// <summary>
        /// Setting TotalPrice is what refreshes the displayed price, through OnPriceChanged.
        /// </summary>
        public static readonly BindableProperty TotalPriceProperty = BindableProperty.Create(
            "TotalPrice", typeof(decimal), typeof(BaseDeliveryItemTemplate), null, propertyChanged: OnPriceChanged);

        public static readonly BindableProperty ExpandedContentProperty = BindableProperty.Create(
            "ExpandedContent", typeof(View), typeof(BaseDeliveryItemTemplate), default(View));

        /// <summary>
        /// MaxPickerValue starts at 1 unless a value is bound or set.
        /// </summary>
        public static readonly BindableProperty MaxPickerValueProperty = BindableProperty.Create(
            "MaxPickerValue", typeof(int), typeof(BaseDeliveryItemTemplate), 1);

        public static readonly BindableProperty TimePickerCommandProperty = BindableProperty.Create(
            "TimePickerCommand", typeof(ICommand), typeof(BaseDeliveryItemTemplate), default(ICommand));

        /// <summary>
        /// TwoWay by default, so a toggle made in the view writes back to the bound source without
        /// the binding having to ask for it.
        /// </summary>
        public static readonly BindableProperty ApplyToAllSlotsProperty = BindableProperty.Create(
            "ApplyToAllSlots", typeof(bool), typeof(BaseDeliveryItemTemplate), null, defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty IsApplyToAllSlotsVisibleProperty = BindableProperty.Create(
            "IsApplyToAllSlotsVisible", typeof(bool), typeof(BaseDeliveryItemTemplate), null);

        /// <summary>
        /// CanExpand starts true, so a row is expandable unless it is switched off.
        /// </summary>
        public static readonly BindableProperty CanExpandProperty = BindableProperty.Create(
            "CanExpand", typeof(bool), typeof(BaseDeliveryItemTemplate), true);

        public BaseDeliveryItemTemplate()
		{
			InitializeComponent();

            // RemoveButton exists only after InitializeComponent, so the handler has to be
            // attached after that call.
            RemoveButton.Clicked += RemoveButton_Clicked;
        }

        /// <summary>
        /// The finalizer detaches the click handler that the constructor attached.
        /// </summary>
        ~BaseDeliveryItemTemplate()
        {
            RemoveButton.Clicked -= RemoveButton_Clicked;
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public ICommand RemoveCommand
        {
            get => (ICommand)GetValue(RemoveCommandProperty);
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

        public ICommand TimePickerCommand
        {
            get => (ICommand)GetValue(TimePickerCommandProperty);
            set => SetValue(TimePickerCommandProperty, value);
        }

        private void RemoveButton_Clicked(object sender, EventArgs e)
        {
            // The command argument is the clicked button's BindingContext, not CommandParameter.
            var context = (sender as BindableObject).BindingContext;
            // If no RemoveCommand is bound, or CanExecute returns false, the click does nothing.
            if (RemoveCommand != null && RemoveCommand.CanExecute(context))
            {
                RemoveCommand?.Execute(context);
            }
        }

        private static void OnPriceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Static change callback for TotalPrice; it recovers the instance and its ServiceModel
            // so the instance method can format the price.
            var template = bindable as BaseDeliveryItemTemplate;
            var service = template.BindingContext as ServiceModel;
            var price = (decimal)newValue;

            // The returned task goes to FireAndForgetSafeAsync instead of being awaited, so the
            // setter returns before the text changes. Two quick changes can therefore finish in
            // either order.
            Task.Run(() => template.UpdatePrice(price, service)).FireAndForgetSafeAsync();
        }

        public async Task UpdatePrice(decimal price, ServiceModel service)
        {
            // Uses the service's currency for formatting, so service and service.Price must be
            // non-null at this point.
            string displayPrice = price.ToPriceFormat(service.Price.Currency);

            // This runs on the worker thread started by Task.Run, so the span update is marshalled
            // to the main thread before it touches the UI.
            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                PriceSpan.Text = displayPrice;
            });
        }
    }
}
