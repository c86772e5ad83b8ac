/*
 * A XAML-backed delivery-type template that exposes two bindable commands, one for a start time
 * picker and one for an end time picker, so a parent view can bind handlers to them.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.AddService.ItemTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PerHourDeliveryTypeTemplate : BaseDeliveryTypeTemplate
    {
        /// <summary>
        /// Defaults to null with one-way binding and no validation or change callbacks, so any
        /// ICommand or null is accepted.
        /// </summary>
        public static readonly BindableProperty StartTimePickerCommandProperty = BindableProperty.Create(
            nameof(StartTimePickerCommand),
            typeof(ICommand), typeof(PerHourDeliveryTypeTemplate), null, BindingMode.OneWay, null,
            null);

        public static readonly BindableProperty EndTimePickerCommandProperty = BindableProperty.Create(
            nameof(EndTimePickerCommand),
            typeof(ICommand), typeof(PerHourDeliveryTypeTemplate), null, BindingMode.OneWay, null,
            null);

        public PerHourDeliveryTypeTemplate()
        {
            // Loads the compiled XAML; named elements from the markup are not set until this runs.
            InitializeComponent();
        }

        public ICommand StartTimePickerCommand
        {
            // Reads the bindable store, so values set through binding show up here; an unset
            // property returns null.
            get => (ICommand) GetValue(StartTimePickerCommandProperty);
            set => SetValue(StartTimePickerCommandProperty, value);
        }

        public ICommand EndTimePickerCommand
        {
            get => (ICommand) GetValue(EndTimePickerCommandProperty);
            set => SetValue(EndTimePickerCommandProperty, value);
        }
    }
}
