using System.Windows.Input;

using Xamarin.Forms;

namespace GalroNex.Pantheon.Search.AddService.ItemTemplates
{
    /// <summary> Search addservice multiple deliverty item template. </summary>
    /// <seealso cref="GalroNex.Pantheon.Search.AddService.ItemTemplates.BaseDeliveryItemTemplate" />
    public sealed partial class MultipleDeliveryItemTemplate : BaseDeliveryItemTemplate
    {
        /// <summary> The add serving command property. </summary>
        public static readonly BindableProperty AddServingCommandProperty = BindableProperty.Create(
            nameof(AddServingCommand),
            typeof(ICommand),
            typeof(MultipleDeliveryItemTemplate),
            default(ICommand),
            BindingMode.OneWay);

        /// <summary> Initializes a new instance of the <see cref="MultipleDeliveryItemTemplate" /> class. </summary>
        public MultipleDeliveryItemTemplate()
        {
            // Builds the expanded content from the XAML; without this call the heading, quantity
            // picker and per-serving time pickers never exist.
            this.InitializeComponent();
        }

        /// <summary> Gets or sets the add serving command. </summary>
        /// <value> The add serving command. </value>
        public ICommand AddServingCommand
        {
            // The quantity picker reaches this property through the "root" reference and passes
            // the bound service model as its command parameter.
            get => (ICommand)this.GetValue(MultipleDeliveryItemTemplate.AddServingCommandProperty);
            set => this.SetValue(MultipleDeliveryItemTemplate.AddServingCommandProperty, value);
        }
    }
}
