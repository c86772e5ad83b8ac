/*
 * Code-behind for a Grid-based template whose layout is loaded from its paired XAML, exposing two
 * bindable command properties. Each property is registered once as a static BindableProperty and
 * read or written through a CLR wrapper, so both bindings and code share one stored value.
 */
using System.Windows.Input;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Search.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates
{
    public partial class ProductsAndServicesTemplate : Grid
    {
        /// <summary>
        /// Registered one-way with a null default, so the getter returns null until a binding or
        /// caller supplies a command.
        /// </summary>
        public static readonly BindableProperty ManageCommandProperty =
            BindableProperty.Create(
                propertyName: nameof(ManageCommand),
                returnType: typeof(ICommand),
                declaringType: typeof(ProductsAndServicesTemplate),
                defaultBindingMode: BindingMode.OneWay,
                defaultValueCreator: null,
                defaultValue: null);

 
        public static readonly BindableProperty AddServiceCommandProperty =
            BindableProperty.Create(
                propertyName: nameof(AddServiceCommand),
                returnType: typeof(ICommand),
                declaringType: typeof(ProductsAndServicesTemplate),
                defaultBindingMode: BindingMode.OneWay,
                defaultValueCreator: null,
                defaultValue: null);


        public ProductsAndServicesTemplate()
        {
            // Loads the paired XAML markup; named child elements exist only after this call.
            InitializeComponent();
        }

        public ICommand ManageCommand
        {
            // Reads the value from the bindable property store rather than a backing field.
            get => (ICommand)GetValue(ManageCommandProperty);
            set => SetValue(ManageCommandProperty, value);
        }

        public ICommand AddServiceCommand
        {
            get => (ICommand)GetValue(AddServiceCommandProperty);
            set => SetValue(AddServiceCommandProperty, value);
        }
    }
}
