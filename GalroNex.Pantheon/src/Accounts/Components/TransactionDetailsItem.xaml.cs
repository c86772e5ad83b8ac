/*
 * Builds an expandable transaction row in code. The header holds an optional checkbox, a title, a
 * price and a chevron that rotates with IsExpanded. The body, shown when expanded, holds a PDF
 * statement link, the centre transactions list, a load-more button and a loader.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Models.Models.Enums;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.Components
{
    using Application = Xamarin.Forms.Application;

    public partial class TransactionDetailsItem : Grid
    {
        /// <summary>
        /// The grid names itself so every binding below can use this instance as source, like a
        /// XAML x:Name on the root.
        /// </summary>
        private TransactionDetailsItem invoiceDetailsItemRoot;
        /// <summary>
        /// Starts hidden; a MultiTrigger shows it only when IsCheckBoxVisible is true and
        /// IsOpsCentre is false.
        /// </summary>
        private Checkbox selectTransaction;

        /// <summary>
        /// The loader's parentValues is filled after the DataTemplate is built, because that array
        /// holds the template itself.
        /// </summary>
        private void InitializeComponent()
        {
            invoiceDetailsItemRoot = this;
            selectTransaction = new Checkbox();

            invoiceDetailsItemRoot.BackgroundColor = (Color)Application.Current.Resources["LightBackgroundColor"];
            invoiceDetailsItemRoot.RowSpacing = 0;

            var templateLoader = new TransactionInvoiceDetailsItemTemplateLoader { root = invoiceDetailsItemRoot };
            var transactionInvoiceDetailsItemTemplate = new DataTemplate(templateLoader.LoadDataTemplate);
            templateLoader.parentValues = new object[] { transactionInvoiceDetailsItemTemplate, invoiceDetailsItemRoot };
            invoiceDetailsItemRoot.Resources.Add("TransactionInvoiceDetailsItemTemplate", transactionInvoiceDetailsItemTemplate);

            var downloadTertiaryContentLabel = new Style(typeof(Label))
            {
                BasedOn = (Style)Application.Current.Resources["TertiaryContentLabel"]
            };
            downloadTertiaryContentLabel.Setters.Add(new Setter
                    {Property = Label.TextColorProperty, Value = Application.Current.Resources["BlackTextColor"]});
            invoiceDetailsItemRoot.Resources.Add("DownloadTertiaryContentLabel", downloadTertiaryContentLabel);

            invoiceDetailsItemRoot.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            invoiceDetailsItemRoot.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            invoiceDetailsItemRoot.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var headerGrid = new Grid { RowSpacing = 0 };

            var gestureRecognizer = new TapGestureRecognizer();
            gestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ExpandCommand", source: invoiceDetailsItemRoot));
            gestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            headerGrid.GestureRecognizers.Add(gestureRecognizer);

            headerGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var headerSeparator = new HorizontalSeparator
            {
                Margin = new Thickness(0),
                AutomationId = "HorizontalSeparator",
                VerticalOptions = LayoutOptions.Start
            };
            Grid.SetRow(headerSeparator, 0);
            Grid.SetColumn(headerSeparator, 0);
            Grid.SetColumnSpan(headerSeparator, 4);
            headerGrid.Children.Add(headerSeparator);

            Grid.SetRow(selectTransaction, 1);
            Grid.SetColumn(selectTransaction, 0);
            selectTransaction.Margin = (Thickness)ProvideMarkupValue(new FlowDirectionThicknessExtension
            {
                Value = new Thickness(16, 0, -4, 0)
            });
            selectTransaction.AutomationId = "SelectTransaction";
            selectTransaction.SetBinding(Button.CommandProperty, new Binding("SelectCenterCommand", source: invoiceDetailsItemRoot));
            selectTransaction.SetBinding(Button.CommandParameterProperty, new Binding("."));
            selectTransaction.InputTransparent = false;
            selectTransaction.SetBinding(Checkbox.IsCheckedProperty, new Binding("IsSelected", source: invoiceDetailsItemRoot));
            selectTransaction.IsVisible = false;
            selectTransaction.VerticalOptions = LayoutOptions.Center;
            selectTransaction.WidthRequest = 20d;

            var multiTrigger = new MultiTrigger(typeof(Checkbox));
            multiTrigger.Conditions.Add(new BindingCondition
            {
                Binding = new Binding("IsCheckBoxVisible", source: invoiceDetailsItemRoot),
                Value = "True"
            });
            multiTrigger.Conditions.Add(new BindingCondition
            {
                Binding = new Binding("IsOpsCentre", source: invoiceDetailsItemRoot),
                Value = "False"
            });
            multiTrigger.Setters.Add(new Setter
            {
                Property = IsVisibleProperty,
                Value = true
            });
            selectTransaction.Triggers.Add(multiTrigger);

            headerGrid.Children.Add(selectTransaction);

            var transactionTitle = new Label
            {
                Margin = (Thickness)ProvideMarkupValue(new FlowDirectionThicknessExtension
                {
                    Value = new Thickness(12, 24, 10, 24)
                }),
                AutomationId = "TransactionTitle",
                HorizontalTextAlignment = TextAlignment.Start,
                Style = (Style)Application.Current.Resources["BodyTextBlack"],
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(transactionTitle, 1);
            Grid.SetColumn(transactionTitle, 1);
            transactionTitle.SetBinding(Label.TextProperty, new Binding("Title", source: invoiceDetailsItemRoot));

            headerGrid.Children.Add(transactionTitle);

            var transactionPrice = new Label
            {
                Margin = (Thickness)ProvideMarkupValue(new FlowDirectionThicknessExtension
                {
                    Value = new Thickness(8, 0, 20, 0)
                }),
                AutomationId = "TransactionPrice",
                HorizontalTextAlignment = FlowDirectionHelper.StartTextAlignment,
                Style = (Style)Application.Current.Resources["BodyTextBlack"],
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(transactionPrice, 1);
            Grid.SetColumn(transactionPrice, 2);
            transactionPrice.SetBinding(IsVisibleProperty, new Binding("IsFormatedPriceVisible", source: invoiceDetailsItemRoot));
            transactionPrice.SetBinding(Label.TextProperty, new Binding("Price", source: invoiceDetailsItemRoot));

            headerGrid.Children.Add(transactionPrice);

            var transactionMoreDetailsChevronImage = new Image
            {
                Margin = (Thickness)ProvideMarkupValue(new FlowDirectionThicknessExtension
                {
                    Value = new Thickness(0, 0, 20, 0)
                }),
                AutomationId = "TransactionMoreDetailsChevron",
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                Source = new FontImageSource
                {
                    FontFamily = (string)Application.Current.Resources["PantheonIcons"],
                    Glyph = "\uE978",
                    Size = 12,
                    Color = (Color)Application.Current.Resources["PrimaryColor"]
                }
            };
            Grid.SetRow(transactionMoreDetailsChevronImage, 1);
            Grid.SetColumn(transactionMoreDetailsChevronImage, 3);

            transactionMoreDetailsChevronImage.Triggers.Add(new DataTrigger(typeof(Image))
            {
                Binding = new Binding("IsExpanded", source: invoiceDetailsItemRoot),
                Value = bool.TrueString,
                Setters =
                {
                    new Setter {Property = RotationProperty, Value = -90d}
                }
            });

            transactionMoreDetailsChevronImage.Triggers.Add(new DataTrigger(typeof(Image))
            {
                Binding = new Binding("IsExpanded", source: invoiceDetailsItemRoot),
                Value = bool.FalseString,
                Setters =
                {
                    new Setter {Property = RotationProperty, Value = 90d}
                }
            });

            headerGrid.Children.Add(transactionMoreDetailsChevronImage);

            invoiceDetailsItemRoot.Children.Add(headerGrid);

            var invoiceButtonsDetails = new StackLayout { Spacing = 0 };
            Grid.SetRow(invoiceButtonsDetails, 1);
            invoiceButtonsDetails.SetBinding(IsVisibleProperty, new Binding("IsExpanded", source: invoiceDetailsItemRoot));

            var downloadButtonsSeparator = new HorizontalSeparator { Margin = new Thickness(16, 0) };
            downloadButtonsSeparator.SetBinding(IsVisibleProperty, new Binding("IsSoaEnabled", source: invoiceDetailsItemRoot));
            invoiceButtonsDetails.Children.Add(downloadButtonsSeparator);

            var downloadInvoiceLinkComponent = new DownloadDocumentLinkComponent
            {
                Margin = (Thickness)ProvideMarkupValue(new FlowDirectionThicknessExtension
                {
                    Value = new Thickness(0, 10, 16, 10)
                }),
                AutomationId = "DownloadDocumentLinkPdf"
            };
            downloadInvoiceLinkComponent.SetBinding(DownloadDocumentLinkComponent.CommandParameterProperty, new Binding("."));
            downloadInvoiceLinkComponent.SetBinding(DownloadDocumentLinkComponent.DownloadStatementCommandProperty,
                                                    new Binding("DownloadStatementCommand", source: invoiceDetailsItemRoot));
            downloadInvoiceLinkComponent.SetBinding(IsVisibleProperty, new Binding("IsSoaEnabled", source: invoiceDetailsItemRoot));
            downloadInvoiceLinkComponent.SetValue(DownloadDocumentLinkComponent.ReportTypeProperty,
                                                  ReportFormatType.Pdf);
            downloadInvoiceLinkComponent.StatementLabel = (string)ProvideMarkupValue(new StaticTranslateExtension
            {
                Key = "ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.DOWNLOAD.STATEMENT"
            });
            downloadInvoiceLinkComponent.TextStyle = downloadTertiaryContentLabel;
            invoiceButtonsDetails.Children.Add(downloadInvoiceLinkComponent);

            var loaderGridContainer = new Grid { VerticalOptions = LayoutOptions.Fill };

            loaderGridContainer.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            loaderGridContainer.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            loaderGridContainer.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var centreTransactions = new StackLayout { VerticalOptions = LayoutOptions.Start };
            Grid.SetRow(centreTransactions, 0);
            BindableLayout.SetItemTemplate(centreTransactions, transactionInvoiceDetailsItemTemplate);
            centreTransactions.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("CentreTransactions", source: invoiceDetailsItemRoot));
            centreTransactions.SetBinding(IsVisibleProperty, new Binding("HasCentreTransactions", source: invoiceDetailsItemRoot));

            loaderGridContainer.Children.Add(centreTransactions);

            var loadMoreButton = new Button
            {
                AutomationId = "LoadMoreButton",
                HeightRequest = 60d,
                Style = (Style)Application.Current.Resources["TertiaryHeaderButton"]
            };
            Grid.SetRow(loadMoreButton, 1);
            loadMoreButton.SetBinding(Button.CommandProperty, new Binding("LoadMoreCommand", source: invoiceDetailsItemRoot));
            loadMoreButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
            loadMoreButton.SetBinding(IsVisibleProperty, new Binding("IsMoreButtonVisible", source: invoiceDetailsItemRoot));
            loadMoreButton.Text = (string)ProvideMarkupValue(new StaticTranslateExtension
            {
                IsUppercase = true,
                Key = "ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.LOAD_MORE_BTN"
            });

            loaderGridContainer.Children.Add(loadMoreButton);

            var loader = new Loader
            {
                Margin = new Thickness(0, 20, 0, 20),
                AutomationId = "Loader",
                HorizontalOptions = LayoutOptions.Center
            };
            Grid.SetRow(loader, 1);
            loader.SetBinding(Loader.IsRunningProperty, new Binding("IsLoading", source: invoiceDetailsItemRoot));
            loader.SetBinding(IsVisibleProperty, new Binding("IsLoading", source: invoiceDetailsItemRoot));
            loader.Text = (string)ProvideMarkupValue(new StaticTranslateExtension
            {
                Key = "COMPONENTS.LOADER.LOADING"
            });

            loaderGridContainer.Children.Add(loader);

            invoiceButtonsDetails.Children.Add(loaderGridContainer);
            invoiceButtonsDetails.Children.Add(new HorizontalSeparator());

            invoiceDetailsItemRoot.Children.Add(invoiceButtonsDetails);
        }

        /// <summary>
        /// Passes a null service provider, so these extensions must work without XAML context.
        /// </summary>
        private static object ProvideMarkupValue(IMarkupExtension extension)
        {
            // Callers cast the result to Thickness or string, so any other returned type throws at
            // the cast.
            return extension.ProvideValue(null);
        }
    }
}
