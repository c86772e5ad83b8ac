/*
 * Delivery-type item template that adds a bindable AddServingCommand to its base template, so a
 * hosting view can supply that command through data binding.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.AddService.ItemTemplates
{
    [XamlFilePath("Search/AddService/ItemTemplates/MultipleDeliveryTypeTemplate.xaml")]
    public partial class MultipleDeliveryTypeTemplate : BaseDeliveryTypeTemplate
    {
        /// <summary>
        /// No default value is given, so the command is null until a binding or setter supplies
        /// one.
        /// </summary>
        public static readonly BindableProperty AddServingCommandProperty =
            BindableProperty.Create(nameof(AddServingCommand), typeof(ICommand), typeof(MultipleDeliveryTypeTemplate));

        public MultipleDeliveryTypeTemplate()
        {
            InitializeComponent();
        }

        public ICommand AddServingCommand
        {
            // Reading and writing through the bindable property keeps bindings and direct
            // assignments on the same stored value.
            get => (ICommand) GetValue(AddServingCommandProperty);
            set => SetValue(AddServingCommandProperty, value);
        }
    }
}
