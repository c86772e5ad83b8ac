/*
 * Builds a three-row transaction item in code: a tappable header with checkbox, title, price and
 * rotating chevron; an expandable section with statement download links, a templated transaction
 * list, a load-more button and a loader; then a bottom separator. Most bindings use the control
 * itself as source, while command parameters pass the item's binding context.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Models.Models.Enums;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ItemTemplates
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class TransactionDetailsItemTemplate : Grid
    {
        private TransactionDetailsItemTemplate invoiceDetailsItemRoot;
        private Checkbox selectTransaction;

        public TransactionDetailsItemTemplate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registers a name scope and adds the nested transaction template as a resource before the
        /// transaction list is given that template.
        /// </summary>
        private void InitializeComponent()
        {
            invoiceDetailsItemRoot = this;
            NameScope.SetNameScope(this, new NameScope());
            NameScope.GetNameScope(this).RegisterName("invoiceDetailsItemRoot", this);

            BackgroundColor = (Color)GetResource("LightBackgroundColor");
            RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto }
            };
            RowSpacing = 0d;

            var transactionTemplate = new DataTemplate();
            var templateLoader = new TransactionTemplateLoader();
            templateLoader.parentValues = new object[] { transactionTemplate, this };
            templateLoader.root = this;
            ((IDataTemplate)transactionTemplate).LoadTemplate = templateLoader.LoadDataTemplate;
            Resources.Add("TransactionInvoiceDetailsItemTemplate", transactionTemplate);

            // Header row
            var headerGrid = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };

            var expandGesture = new TapGestureRecognizer();
            expandGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ExpandCommand", source: this));
            expandGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            headerGrid.GestureRecognizers.Add(expandGesture);

            selectTransaction = new Checkbox();
            selectTransaction.Margin = FlowDirectionThickness(16d, 0d, -4d, 0d);
            selectTransaction.AutomationId = "SelectTransaction";
            selectTransaction.SetBinding(Button.CommandProperty, new Binding("SelectCenterCommand", source: this));
            selectTransaction.SetBinding(Button.CommandParameterProperty, new Binding("."));
            selectTransaction.InputTransparent = false;
            selectTransaction.SetBinding(Checkbox.IsCheckedProperty, new Binding("IsSelected", source: this));
            selectTransaction.IsVisible = false;
            selectTransaction.VerticalOptions = LayoutOptions.Center;
            selectTransaction.WidthRequest = 20d;

            var checkboxVisibleTrigger = new MultiTrigger(typeof(Checkbox));
            checkboxVisibleTrigger.Conditions.Add(new BindingCondition
            {
                Binding = new Binding("IsCheckBoxVisible", source: this),
                Value = "True"
            });
            checkboxVisibleTrigger.Conditions.Add(new BindingCondition
            {
                Binding = new Binding("IsOpsCentre", source: this),
                Value = "False"
            });
            checkboxVisibleTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            selectTransaction.Triggers.Add(checkboxVisibleTrigger);
            headerGrid.Children.Add(selectTransaction);

            var titleLabel = new Label();
            Grid.SetColumn(titleLabel, 1);
            titleLabel.Margin = FlowDirectionThickness(12d, 24d, 10d, 24d);
            titleLabel.AutomationId = "TransactionTitle";
            titleLabel.HorizontalTextAlignment = TextAlignment.Start;
            titleLabel.Style = (Style)GetResource("BodyTextBlack");
            titleLabel.SetBinding(Label.TextProperty, new Binding("Title", source: this));
            titleLabel.VerticalTextAlignment = TextAlignment.Center;
            headerGrid.Children.Add(titleLabel);

            var priceLabel = new Label();
            Grid.SetColumn(priceLabel, 2);
            priceLabel.Margin = FlowDirectionThickness(8d, 0d, 20d, 0d);
            priceLabel.AutomationId = "TransactionPrice";
            priceLabel.HorizontalTextAlignment = (TextAlignment)((IMarkupExtension)new FlowDirectionExtension { Key = FlowDirectionType.StartTextAlignment }).ProvideValue(null);
            priceLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsFormatedPriceVisible", source: this));
            priceLabel.Style = (Style)GetResource("BodyTextBlack");
            priceLabel.SetBinding(Label.TextProperty, new Binding("Price", source: this));
            priceLabel.VerticalTextAlignment = TextAlignment.Center;
            headerGrid.Children.Add(priceLabel);

            var chevronImage = new Image();
            Grid.SetColumn(chevronImage, 3);
            chevronImage.Margin = FlowDirectionThickness(0d, 0d, 20d, 0d);
            chevronImage.AutomationId = "TransactionMoreDetailsChevron";
            chevronImage.HorizontalOptions = LayoutOptions.Start;
            chevronImage.VerticalOptions = LayoutOptions.Center;
            chevronImage.Source = new FontImageSource
            {
                FontFamily = (string)GetResource("PantheonIcons"),
                Glyph = "\uE978",
                Size = 12d,
                Color = (Color)GetResource("PrimaryColor")
            };

            var expandedTrigger = new DataTrigger(typeof(Image))
            {
                Binding = new Binding("IsExpanded", source: this),
                Value = "True"
            };
            expandedTrigger.Setters.Add(new Setter { Property = VisualElement.RotationProperty, Value = -90d });
            chevronImage.Triggers.Add(expandedTrigger);

            var collapsedTrigger = new DataTrigger(typeof(Image))
            {
                Binding = new Binding("IsExpanded", source: this),
                Value = "False"
            };
            collapsedTrigger.Setters.Add(new Setter { Property = VisualElement.RotationProperty, Value = 90d });
            chevronImage.Triggers.Add(collapsedTrigger);
            headerGrid.Children.Add(chevronImage);

            Children.Add(headerGrid);

            // Expanded details
            var detailsLayout = new StackLayout();
            Grid.SetRow(detailsLayout, 1);
            detailsLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsExpanded", source: this));
            detailsLayout.Spacing = 0d;

            var statementSeparator = new HorizontalSeparator();
            statementSeparator.Margin = new Thickness(16d, 0d);
            statementSeparator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSoaEnabled", source: this));
            detailsLayout.Children.Add(statementSeparator);

            var pdfStatementLink = new DownloadDocumentLinkComponent();
            pdfStatementLink.Margin = FlowDirectionThickness(0d, 10d, 16d, 10d);
            pdfStatementLink.AutomationId = "DownloadDocumentLinkPdf";
            pdfStatementLink.SetBinding(DownloadDocumentLinkComponent.DownloadStatementCommandProperty, new Binding("DownloadPdfStatementDocumentsCommand", source: this));
            pdfStatementLink.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSoaEnabled", source: this));
            pdfStatementLink.SetValue(DownloadDocumentLinkComponent.ReportTypeProperty, ReportFormatType.Pdf);
            pdfStatementLink.StatementLabel = Translate("ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.DOWNLOAD.PDF_STATEMENT");
            detailsLayout.Children.Add(pdfStatementLink);

            var excelStatementLink = new DownloadDocumentLinkComponent();
            excelStatementLink.Margin = FlowDirectionThickness(0d, 10d, 16d, 10d);
            excelStatementLink.AutomationId = "DownloadDocumentLinkExcel";
            excelStatementLink.SetBinding(DownloadDocumentLinkComponent.DownloadStatementCommandProperty, new Binding("DownloadExcelStatementDocumentsCommand", source: this));
            excelStatementLink.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSoaEnabled", source: this));
            excelStatementLink.SetValue(DownloadDocumentLinkComponent.ReportTypeProperty, ReportFormatType.Excel);
            excelStatementLink.StatementLabel = Translate("ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.DOWNLOAD.EXCEL_STATEMENT");
            detailsLayout.Children.Add(excelStatementLink);

            var transactionsGrid = new Grid
            {
                RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                VerticalOptions = LayoutOptions.Fill
            };

            var transactionsList = new StackLayout();
            Grid.SetRow(transactionsList, 0);
            BindableLayout.SetItemTemplate(transactionsList, transactionTemplate);
            transactionsList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("CentreTransactions", source: this));
            transactionsList.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasCentreTransactions", source: this));
            transactionsList.VerticalOptions = LayoutOptions.Start;
            transactionsGrid.Children.Add(transactionsList);

            var loadMoreButton = new Button();
            Grid.SetRow(loadMoreButton, 1);
            loadMoreButton.AutomationId = "LoadMoreButton";
            loadMoreButton.SetBinding(Button.CommandProperty, new Binding("LoadMoreCommand", source: this));
            loadMoreButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
            loadMoreButton.HeightRequest = 60d;
            loadMoreButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsMoreButtonVisible", source: this));
            loadMoreButton.Style = (Style)GetResource("TertiaryHeaderButton");
            loadMoreButton.Text = Translate("ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.LOAD_MORE_BTN", true);
            transactionsGrid.Children.Add(loadMoreButton);

            var loader = new Loader();
            Grid.SetRow(loader, 1);
            loader.Margin = new Thickness(0d, 20d, 0d, 20d);
            loader.AutomationId = "Loader";
            loader.HorizontalOptions = LayoutOptions.Center;
            loader.SetBinding(Loader.IsRunningProperty, new Binding("IsLoading", source: this));
            loader.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading", source: this));
            loader.Text = Translate("COMPONENTS.LOADER.LOADING");
            transactionsGrid.Children.Add(loader);

            detailsLayout.Children.Add(transactionsGrid);
            Children.Add(detailsLayout);

            var bottomSeparator = new HorizontalSeparator();
            Grid.SetRow(bottomSeparator, 2);
            Children.Add(bottomSeparator);
        }

        private static object GetResource(string key)
        {
            // Looks keys up only in the application-wide resources, not in this grid's own
            // Resources.
            return Application.Current.Resources[key];
        }

        private static Thickness FlowDirectionThickness(double left, double top, double right, double bottom)
        {
            var extension = new FlowDirectionThicknessExtension { Value = new Thickness(left, top, right, bottom) };
            // The extension is resolved with a null service provider, outside any XAML context.
            return (Thickness)((IMarkupExtension)extension).ProvideValue(null);
        }

        private static string Translate(string key, bool isUppercase = false)
        {
            var extension = new StaticTranslateExtension { Key = key };
            if (isUppercase)
            {
                extension.IsUppercase = true;
            }
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }
    }
}
