/*
 * Shows a centre's info and a product list as a StackLayout whose content is loaded from compiled
 * XAML. The two bindable properties let a parent page bind data into the view, and the XAML reads
 * them through the property getters.
 */
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class CentreAndProductsInfoHeaderView : StackLayout
    {
        #region Public Static Bindable Properties

        /// <summary>
        /// The default list is created once here, so every instance that is never bound shares it.
        /// OneWay means values flow from the source into the view only.
        /// </summary>
        public static readonly BindableProperty ProductsProperty = BindableProperty.Create(
            nameof(Products),
            typeof(IEnumerable<Product>),
            typeof(CentreAndProductsInfoHeaderView),
            new List<Product>(),
            BindingMode.OneWay);

        /// <summary>
        /// Likewise, one shared ProductCentreInfo object serves as every unbound instance's
        /// default.
        /// </summary>
        public static readonly BindableProperty CentreInfoProperty = BindableProperty.Create(
            nameof(CentreInfo),
            typeof(ProductCentreInfo),
            typeof(CentreAndProductsInfoHeaderView),
            new ProductCentreInfo(),
            BindingMode.OneWay);

        #endregion Public Static Bindable Properties

        #region Public Properties

        public IEnumerable<Product> Products
        {
            // The value goes through the bindable-property store, so bindings and direct sets stay
            // in sync.
            get => (IEnumerable<Product>)GetValue(ProductsProperty);
            set => SetValue(ProductsProperty, value);
        }

        public ProductCentreInfo CentreInfo
        {
            get => (ProductCentreInfo)GetValue(CentreInfoProperty);
            set => SetValue(CentreInfoProperty, value);
        }

        #endregion Public Properties

        #region Constructors

        public CentreAndProductsInfoHeaderView()
        {
            // Builds the XAML-defined children, so they exist before any binding on them resolves.
            this.InitializeComponent();
        }

        #endregion Constructors
    }
}
