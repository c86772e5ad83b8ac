/*
 * Code-behind for a compiled XAML item template that exposes two bindable command properties, one
 * for a start time picker and one for an end time picker. A parent view or binding context can
 * supply these commands through the bindable properties.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.AddService.ItemTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class PerHourDeliveryItemTemplate
    {
        #region Fields

        /// <summary>
        /// Registers the start command as a bindable property. It flows one way from the source
        /// into this template and is null until something binds or sets it.
        /// </summary>
        public static readonly BindableProperty StartTimePickerCommandProperty = BindableProperty.Create(
            propertyName: nameof(StartTimePickerCommand),
            returnType: typeof(ICommand),
            declaringType: typeof(PerHourDeliveryItemTemplate),
            defaultBindingMode: BindingMode.OneWay,
            defaultValue: default(ICommand));


        public static readonly BindableProperty EndTimePickerCommandProperty = BindableProperty.Create(
            propertyName: nameof(EndTimePickerCommand),
            returnType: typeof(ICommand),
            declaringType: typeof(PerHourDeliveryItemTemplate),
            defaultBindingMode: BindingMode.OneWay,
            defaultValue: default(ICommand));


        #endregion Fields

        /// <summary>
        /// InitializeComponent builds the XAML-defined element tree, so it must run before that
        /// content exists.
        /// </summary>
        public PerHourDeliveryItemTemplate()
        {
            InitializeComponent();
        }

        #region Properties


        public ICommand StartTimePickerCommand
        {
            // The getter and setter go through the bindable property store, so values that arrive
            // by data binding and values set in code are read from the same place.
            get => (ICommand)GetValue(StartTimePickerCommandProperty);
            set => SetValue(StartTimePickerCommandProperty, value);
        }


        public ICommand EndTimePickerCommand
        {
            get => (ICommand)GetValue(EndTimePickerCommandProperty);
            set => SetValue(EndTimePickerCommandProperty, value);
        }


        #endregion Properties
    }
}
