/*
 * Builds one three-column row in code, with a checkbox, a name label and a count label bound to
 * the row's item. Toggling the checkbox reads the category id back from the checkbox and passes it
 * to GetCheckedValues on a newly created ItemCategoriesViewModel.
 */
using System;
using GalroNex.Pantheon.Accounts.ProductsAndServices.ViewModels;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates
{
    [XamlFilePath("Accounts\\ProductsAndServices\\ItemTemplates\\ProductsAndServicesItemTemplate.xaml")]
    public sealed partial class ProductsAndServicesItemTemplate : Grid
    {
        public int CategoryId;
        public int CategoryCount;
        public string CategoryName;

        public ProductsAndServicesItemTemplate()
        {
            // Auto, Star, Auto lets the checkbox and the count take their natural width while the
            // name fills whatever remains.
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var checkBox = new CheckBox();
            checkBox.SetBinding(BindingContextProperty, new Binding(".", source: null) { Mode = BindingMode.Default });
            // The category's id goes in ClassId, which the handler reads to report which row changed.
            checkBox.SetBinding(ClassIdProperty, nameof(CategoryItem.CategoryId));
            // The handler runs on both checking and unchecking, and passes only the id, not the
            // new IsChecked state.
            checkBox.CheckedChanged += CHKCheckedChanged;
            Children.Add(checkBox, 0, 0);

            var nameLabel = new Label { VerticalOptions = LayoutOptions.Center };
            nameLabel.SetBinding(Label.TextProperty, nameof(CategoryItem.Name));
            Children.Add(nameLabel, 1, 0);

            var countLabel = new Label { VerticalOptions = LayoutOptions.Center };
            countLabel.SetBinding(Label.TextProperty, nameof(CategoryItem.Count));
            Children.Add(countLabel, 2, 0);
        }

        private void CHKCheckedChanged(object sender, EventArgs e)
        {
            var itemCategriesViewModel = new ItemCategoriesViewModel();
            var checkBox = (CheckBox)sender; 
            // ClassId is a string set by the binding above, for example "7", which converts to 7;
            // a null ClassId converts to 0, and non-numeric text throws FormatException.
            var id = checkBox.ClassId;
            itemCategriesViewModel.GetCheckedValues(Convert.ToInt32(id));
        }
    }
}
