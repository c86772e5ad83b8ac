/*
 * Builds, in code, the view tree for one group in the location-specific preferences list. A header
 * row shows the group's centre name and a manage button. A separator follows, then a stacked list
 * of the group's items. Bindings on each item read from the template's own binding context, while
 * the button's command and visibility read from the owning view's BindingContext through `root`.
 */
using System.Linq;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.InvoicePreferences
{
    using Application = Xamarin.Forms.Application;

    [XamlFilePath("Accounts\\InvoicePreferences\\LocationSpecificPreferencesView.xaml")]
    public sealed partial class LocationSpecificPreferencesView : Grid
    {
        private sealed partial class NestedContentTemplateLoader
        {
            /// <summary>
            /// Must be set before LoadDataTemplate runs, because it is both the binding source for
            /// the button and the factory owner for the item template.
            /// </summary>
            internal LocationSpecificPreferencesView root;

            internal object LoadDataTemplate()
            {
                var container = new StackLayout { Spacing = 0 };
                // A headless layout is not given its own native view, so the container adds no
                // extra level to the rendered tree.
                CompressedLayout.SetIsHeadless(container, true);

                var header = new Grid
                {
                    Padding = new Thickness(16, 18),
                    BackgroundColor = (Color)Application.Current.Resources["LightBackgroundColor"],
                    RowSpacing = 0
                };
                // The label's star column takes the remaining width and the button's auto column
                // sizes to its text, so long names truncate instead of pushing the button out.
                header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var groupLabel = new Label
                {
                    AutomationId = "GroupItemLabel",
                    LineBreakMode = LineBreakMode.TailTruncation,
                    Style = (Style)Application.Current.Resources["HeaderLabel"]
                };
                groupLabel.SetBinding(Label.TextProperty, "GroupItem.CentreName");
                header.Children.Add(groupLabel);

                var manageButton = new Button { Padding = new Thickness(0) };
                Grid.SetColumn(manageButton, 1);
                // The source is `root`, so the command resolves on the view's BindingContext
                // rather than on the item. The item's GroupItem is passed as the parameter.
                manageButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.ManageLocationSpecificPreferencesCommand", source: root));
                manageButton.SetBinding(Button.CommandParameterProperty, "GroupItem");
                manageButton.HeightRequest = 17;
                manageButton.HorizontalOptions = LayoutOptions.End;
                manageButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.CanEditPreferences", source: root));
                manageButton.Style = (Style)Application.Current.Resources["TertiaryHeaderButton"];
                var manageText = new StaticTranslateExtension
                {
                    IsUppercase = true,
                    Key = "ACCOUNT.INVOICE_PREFERENCES.MANAGE"
                };
                // The translation is resolved once, when the template is built, and the text is
                // not bound.
                manageButton.Text = (string)((IMarkupExtension)manageText).ProvideValue(null);
                header.Children.Add(manageButton);

                container.Children.Add(header);
                container.Children.Add(new HorizontalSeparator { Margin = new Thickness(16, 0) });

                var items = new StackLayout { Padding = new Thickness(15, 25) };
                items.SetBinding(BindableLayout.ItemsSourceProperty, "GroupItems");
                items.Spacing = 20;

                // Each entry in GroupItems is rendered by content that
                // root.CreateLocationPreferencesContent creates.
                BindableLayout.SetItemTemplate(items, new DataTemplate(root.CreateLocationPreferencesContent));

                container.Children.Add(items);
                return container;
            }
        }
    }
}
