/*
 * Builds a details page whose single child, a BaseDetailsPageContent, receives the page's
 * ItemTemplate and the binding context's Toast. The page title comes from the context's Title in
 * upper case.
 */
using GalroNex.Pantheon.Accounts.Components;
using GalroNex.Pantheon.Core.Common.ViewModels;
using Xamarin.CommunityToolkit.Converters;

using Xamarin.Forms;

using GalroNex.Pantheon.Common.Pages;


namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
    public class BaseDetailsPage<T> : BaseContentPage<T> where T : BaseViewModel
    {
        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create("ItemTemplate", typeof(DataTemplate), typeof(BaseDetailsPage<T>));

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public BaseDetailsPage()
        {
            BaseDetailsPageContent content = new BaseDetailsPageContent();
            // Source is the page itself rather than the BindingContext, so setting ItemTemplate on
            // the page passes straight through to the content.
            content.SetBinding(BaseDetailsPageContent.ItemTemplateProperty,
                                                new Binding { Source = this, Path = nameof(ItemTemplate) });

            // The Title path resolves against the BindingContext, so a value of "Orders" is shown
            // as "ORDERS".
            this.SetBinding(TitleProperty, "Title", BindingMode.Default, new TextCaseConverter { Type = TextCaseType.Upper }, null);
            content.SetBinding(BaseDetailsPageContent.ToastProperty, "Toast");
            Content = content;
        }
    }
}
