/*
 * Builds, in code, the layout for one centre row in the direct-debit success popup's list. The row
 * is a grid with two columns and four rows: a checkbox on the left, the name, address, product
 * type and account number on the right, and a full-width separator at the bottom. A tap anywhere
 * on the row sends the row's own item to a command on the nearest ancestor whose binding context
 * is DirectDebitSuccessfulPopupViewModel. Two static helpers supply the start-of-line text
 * alignment and look up the address converter in application resources.
 */
using System;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class DirectDebitSuccessfulPopup : BaseFullPagePopupPage, IPopupView<DirectDebitSuccessfulPopupViewModel>
    {
        private sealed partial class CentreItemTemplate
        {
            /// <summary>
            /// Each call builds a new, unshared grid. Its bindings read IsSelected, AccountName,
            /// AccountAddress, CustomerTypeDescription and FinancialAccountId from whatever binding
            /// context the row is given.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // The horizontal padding of 16 is cancelled later by the separator's negative
                // margin, and the column spacing keeps the checkbox 16 away from the text.
                var grid = new Grid
                {
                    Padding = new Thickness(16d, 0d),
                    ColumnSpacing = 16d,
                    RowSpacing = 10d
                };
                // The Auto column shrinks to fit the checkbox. The Star column takes the remaining
                // width, so the labels truncate or wrap inside it.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                var tapGesture = new TapGestureRecognizer();
                // The row's binding context is the list item, not the page view model.
                // FindAncestorBindingContext therefore walks up the visual tree to reach the
                // command.
                tapGesture.SetBinding(
                    TapGestureRecognizer.CommandProperty,
                    new Binding(
                        "CentreSelectedCommand",
                        source: new RelativeBindingSource(
                            RelativeBindingSourceMode.FindAncestorBindingContext,
                            typeof(DirectDebitSuccessfulPopupViewModel))));
                // The path "." passes the whole item as the command parameter, so the command
                // knows which centre was tapped.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGesture);

                // InputTransparent lets a tap on the checkbox reach the grid's gesture. The
                // checkbox only reflects IsSelected and does not toggle it itself.
                var checkbox = new Checkbox
                {
                    Margin = new Thickness(0d, 16d, 0d, 0d),
                    InputTransparent = true,
                    VerticalOptions = LayoutOptions.Start
                };
                // The checkbox spans all four rows in column 0. Its start alignment and top margin
                // of 16 line it up with the name label.
                Grid.SetRowSpan(checkbox, 4);
                checkbox.SetBinding(Checkbox.IsCheckedProperty, new Binding("IsSelected"));
                grid.Children.Add(checkbox);

                var nameLabel = new Label
                {
                    Margin = new Thickness(0d, 16d, 0d, 0d),
                    AutomationId = "CentreNameLabel",
                    HorizontalTextAlignment = GetStartAlignment(),
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                Grid.SetRow(nameLabel, 0);
                Grid.SetColumn(nameLabel, 1);
                nameLabel.SetDynamicResource(VisualElement.StyleProperty, "PickerSelectedGrayLabel");
                nameLabel.SetBinding(Label.TextProperty, new Binding("AccountName"));
                grid.Children.Add(nameLabel);

                var addressLabel = new Label
                {
                    AutomationId = "CentreNameLabel",
                    HorizontalTextAlignment = GetStartAlignment(),
                    LineBreakMode = LineBreakMode.WordWrap
                };
                Grid.SetRow(addressLabel, 1);
                Grid.SetColumn(addressLabel, 1);
                addressLabel.SetDynamicResource(VisualElement.StyleProperty, "BodyTextGraySingleLine");
                // If the resource is missing or is not an IValueConverter, the as cast gives null,
                // and the address is bound without conversion.
                addressLabel.SetBinding(
                    Label.TextProperty,
                    new Binding("AccountAddress", converter: FindResource("AddressConverter") as IValueConverter));
                grid.Children.Add(addressLabel);

                var productTypeLabel = new Label
                {
                    AutomationId = "ProductTypeLabel",
                    HorizontalTextAlignment = GetStartAlignment(),
                    LineBreakMode = LineBreakMode.TailTruncation,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetRow(productTypeLabel, 2);
                Grid.SetColumn(productTypeLabel, 1);
                productTypeLabel.SetDynamicResource(VisualElement.StyleProperty, "BodyTextGraySingleLine");
                productTypeLabel.SetBinding(Label.TextProperty, new Binding("CustomerTypeDescription"));
                grid.Children.Add(productTypeLabel);

                var accountNumberLabel = new Label
                {
                    Margin = new Thickness(0d, 0d, 0d, 16d),
                    AutomationId = "AccountNoLabel",
                    HorizontalTextAlignment = GetStartAlignment(),
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                // The bottom margin of 16 leaves space for the separator, which shares row 3 with
                // this label.
                Grid.SetRow(accountNumberLabel, 3);
                Grid.SetColumn(accountNumberLabel, 1);
                accountNumberLabel.SetDynamicResource(VisualElement.StyleProperty, "BodyTextGraySingleLine");

                var formattedText = new FormattedString();
                var captionSpan = new Span
                {
                    Text = (string)((IMarkupExtension)new StaticTranslateExtension
                    {
                        StringFormat = "{0}:",
                        Key = "ACCOUNT.MANAGE_ACCOUNTS_PAGE.ACCOUNT_NUMBER"
                    }).ProvideValue(null)
                };
                formattedText.Spans.Add(captionSpan);
                var numberSpan = new Span();
                // The leading space in " {0}" separates the number from the caption span. For
                // example, a caption "X:" and an id 12345 render as "X: 12345".
                numberSpan.SetBinding(Span.TextProperty, new Binding("FinancialAccountId", stringFormat: " {0}"));
                formattedText.Spans.Add(numberSpan);
                accountNumberLabel.FormattedText = formattedText;
                grid.Children.Add(accountNumberLabel);

                // A horizontal margin of -16 offsets the grid padding so the line reaches both row
                // edges. VerticalOptions End pins it to the bottom of row 3.
                var separator = new HorizontalSeparator
                {
                    Margin = new Thickness(-16d, 0d),
                    VerticalOptions = LayoutOptions.End
                };
                Grid.SetRow(separator, 3);
                Grid.SetColumn(separator, 0);
                Grid.SetColumnSpan(separator, 2);
                grid.Children.Add(separator);

                return grid;
            }

            private static TextAlignment GetStartAlignment()
            {
                // The alignment comes from the flow-direction markup extension rather than a fixed
                // Left, so each label aligns to the start of the reading direction.
                return (TextAlignment)((IMarkupExtension)new FlowDirectionExtension { Key = FlowDirectionType.StartTextAlignment }).ProvideValue(null);
            }

            private static object FindResource(string key)
            {
                // The null check covers a call when no Application is running. TryGetValue then
                // avoids an exception when the key is absent.
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value))
                {
                    return value;
                }

                return null;
            }
        }
    }
}
