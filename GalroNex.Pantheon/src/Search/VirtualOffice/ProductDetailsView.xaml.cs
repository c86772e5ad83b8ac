/*
 * A Grid-based view that exposes a header string and a list of product detail items as bindable
 * properties, so that its compiled XAML and any parent page can bind to them.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Models.Models.Products;

namespace GalroNex.Pantheon.Search.VirtualOffice
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductDetailsView : Grid
    {
        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create(nameof(Header), typeof(string), typeof(ProductDetailsView));

        public string Header
        {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        /// <summary>
        /// Only assigning a new list raises a change notification, because List&lt;T&gt; reports no
        /// adds or removes to bindings.
        /// </summary>
        public static readonly BindableProperty DetailsItemsProperty =
            BindableProperty.Create(nameof(DetailsItems), typeof(List<ProductDetailsItem>), typeof(ProductDetailsView));

        public List<ProductDetailsItem> DetailsItems
        {
            get => (List<ProductDetailsItem>)GetValue(DetailsItemsProperty);
            set => SetValue(DetailsItemsProperty, value);
        }

        public ProductDetailsView()
        {
            // Loads the compiled XAML layout, so child elements exist only after this call.
            InitializeComponent();
        }
    }
}
