/*
 * Builds, in code, a grid row of invoice details: a separator, title and price, date, type, an
 * optional paid-in-local price pair, a status pill and two tap-to-download links. Most bindings
 * read properties of the control itself. The download links' visibility and command parameter come
 * from the binding context. Four data triggers on Status restyle or hide the pill.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Models.Models.Invoices;
using Xamarin.CommunityToolkit.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ItemTemplates {
    using Application = Xamarin.Forms.Application;

    public sealed partial class TransactionInvoiceDetailsItemTemplate : Grid {
        private TransactionInvoiceDetailsItemTemplate invoiceDetailsExpandedItemRoot;

        public TransactionInvoiceDetailsItemTemplate() {
            InitializeComponent();
        }

        /// <summary>
        /// Resources is assigned before any FindStaticResource call, so the converter key resolves
        /// from the local dictionary.
        /// </summary>
        private void InitializeComponent() {
            var resources = new ResourceDictionary {
                { "CheckboxTemplate", new DataTemplate(CreateSelectInvoiceCheckbox) },
                { "RadiobuttonTemplate", new DataTemplate(new RadioButtonTemplateLoader { parentValues = new object[] { this } }.LoadDataTemplate) },
                { "NotNullOrEmptyConverter", new IsNotNullOrEmptyConverter() }
            };

            invoiceDetailsExpandedItemRoot = this;
            INameScope nameScope = new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName(nameof(invoiceDetailsExpandedItemRoot), this);
            Resources = resources;
            Padding = new Thickness(36, 0, 0, 0);
            CompressedLayout.SetIsHeadless(this, true);
            BindingContextChanged += RootViewOnBindingContextChanged;

            for (var row = 0; row < 7; row++) {
                RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10) });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var separator = new HorizontalSeparator();
            Grid.SetRow(separator, 0);
            Grid.SetColumnSpan(separator, 4);
            separator.Margin = FlowDirectionMargin(-20, 0, 16, 0);
            Children.Add(separator);

            var headerGrid = new Grid();
            Grid.SetRow(headerGrid, 1);
            Grid.SetColumn(headerGrid, 2);
            Grid.SetColumnSpan(headerGrid, 2);
            headerGrid.Margin = FlowDirectionMargin(0, 19, 36, 0);
            headerGrid.ColumnSpacing = 16;
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var titleLabel = new Label {
                AutomationId = "TitleLabel",
                HorizontalTextAlignment = TextAlignment.Start,
                LineBreakMode = LineBreakMode.CharacterWrap,
                Style = (Style)FindStaticResource("TextGray")
            };
            titleLabel.SetBinding(Label.TextProperty, new Binding("Title", source: this));
            headerGrid.Children.Add(titleLabel);

            var priceLabel = new Label {
                AutomationId = "PriceLabel",
                HorizontalOptions = LayoutOptions.End,
                Style = (Style)FindStaticResource("TextGray")
            };
            Grid.SetColumn(priceLabel, 1);
            priceLabel.SetBinding(Label.TextProperty, new Binding("Price", source: this));
            priceLabel.VerticalOptions = LayoutOptions.End;
            headerGrid.Children.Add(priceLabel);

            Children.Add(headerGrid);

            var transactionDateLabel = new Label {
                AutomationId = "TransactionDateLabel",
                HorizontalTextAlignment = TextAlignment.Start,
                Style = (Style)FindStaticResource("SmallTextGray")
            };
            Grid.SetRow(transactionDateLabel, 2);
            Grid.SetColumn(transactionDateLabel, 2);
            transactionDateLabel.SetBinding(Label.TextProperty, new Binding("TransactionDate", source: this));
            transactionDateLabel.VerticalOptions = LayoutOptions.Center;
            Children.Add(transactionDateLabel);

            var exchangePriceCaptionLabel = new Label();
            Grid.SetRow(exchangePriceCaptionLabel, 2);
            Grid.SetColumn(exchangePriceCaptionLabel, 3);
            exchangePriceCaptionLabel.Margin = FlowDirectionMargin(0, 0, 36, 0);
            exchangePriceCaptionLabel.AutomationId = "ExchangePriceLabel";
            exchangePriceCaptionLabel.HorizontalTextAlignment = TextAlignment.End;
            exchangePriceCaptionLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ExchangePrice", source: this) {
                Converter = (IValueConverter)FindStaticResource("NotNullOrEmptyConverter"),
                FallbackValue = "False"
            });
            exchangePriceCaptionLabel.Style = (Style)FindStaticResource("SmallTextGray");
            exchangePriceCaptionLabel.Text = Translate("ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.PAID_IN_LOCAL");
            exchangePriceCaptionLabel.VerticalOptions = LayoutOptions.End;
            Children.Add(exchangePriceCaptionLabel);

            var exchangePriceLabel = new Label();
            Grid.SetRow(exchangePriceLabel, 3);
            Grid.SetColumn(exchangePriceLabel, 3);
            exchangePriceLabel.Margin = FlowDirectionMargin(0, 0, 36, 0);
            exchangePriceLabel.AutomationId = "ExchangePrice";
            exchangePriceLabel.HorizontalTextAlignment = FlowDirectionAlignment(FlowDirectionType.RIGHT_TO_LEFT);
            exchangePriceLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ExchangePrice", source: this) {
                Converter = (IValueConverter)FindStaticResource("NotNullOrEmptyConverter"),
                FallbackValue = "False"
            });
            exchangePriceLabel.Style = (Style)FindStaticResource("SmallTextGray");
            exchangePriceLabel.SetBinding(Label.TextProperty, new Binding("ExchangePrice", source: this));
            exchangePriceLabel.VerticalOptions = LayoutOptions.End;
            Children.Add(exchangePriceLabel);

            var transactionTypeLabel = new Label {
                AutomationId = "TransactionTypeLabel",
                HorizontalTextAlignment = TextAlignment.Start,
                Style = (Style)FindStaticResource("SmallTextGray")
            };
            Grid.SetRow(transactionTypeLabel, 3);
            Grid.SetColumn(transactionTypeLabel, 2);
            transactionTypeLabel.SetBinding(Label.TextProperty, new Binding("TransactionType", source: this));
            transactionTypeLabel.VerticalOptions = LayoutOptions.Center;
            Children.Add(transactionTypeLabel);

            var statusLayout = new AbsoluteLayout();
            Grid.SetRow(statusLayout, 4);
            Grid.SetColumn(statusLayout, 2);

            var statusPill = new StatusPill();
            statusPill.SetValue(StatusPill.MinWidthProperty, 61d);
            statusPill.AutomationId = "StatusPillComponents";

            var paidTrigger = new DataTrigger(typeof(StatusPill)) {
                Binding = new Binding("Status", source: this),
                Value = InvoicePaymentStatus.PAID
            };
            paidTrigger.Setters.Add(new Setter { Property = StatusPill.FilledProperty, Value = true });
            paidTrigger.Setters.Add(new Setter { Property = StatusPill.ColorProperty, Value = FindStaticResource("StatusPillPaidColor") });
            paidTrigger.Setters.Add(new Setter { Property = StatusPill.TitleColorProperty, Value = FindStaticResource("StatusPillTextWhiteColor") });
            paidTrigger.Setters.Add(new Setter { Property = StatusPill.TitleProperty, Value = Translate("ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.PAYMENT_STATUS.PAID") });
            statusPill.Triggers.Add(paidTrigger);

            var unpaidTrigger = new DataTrigger(typeof(StatusPill)) {
                Binding = new Binding("Status", source: this),
                Value = InvoicePaymentStatus.UNPAID
            };
            unpaidTrigger.Setters.Add(new Setter { Property = StatusPill.FilledProperty, Value = false });
            unpaidTrigger.Setters.Add(new Setter { Property = StatusPill.ColorProperty, Value = FindStaticResource("StatusPillUnpaidColor") });
            unpaidTrigger.Setters.Add(new Setter { Property = StatusPill.TitleColorProperty, Value = FindStaticResource("StatusPillTextBlackColor") });
            unpaidTrigger.Setters.Add(new Setter { Property = StatusPill.TitleProperty, Value = Translate("ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.PAYMENT_STATUS.UNPAID") });
            statusPill.Triggers.Add(unpaidTrigger);

            var partiallyPaidTrigger = new DataTrigger(typeof(StatusPill)) {
                Binding = new Binding("Status", source: this),
                Value = InvoicePaymentStatus.PARTIALLY_PAID
            };
            partiallyPaidTrigger.Setters.Add(new Setter { Property = StatusPill.FilledProperty, Value = false });
            partiallyPaidTrigger.Setters.Add(new Setter { Property = StatusPill.ColorProperty, Value = FindStaticResource("StatusPillPartiallyPaidColor") });
            partiallyPaidTrigger.Setters.Add(new Setter { Property = StatusPill.TitleColorProperty, Value = FindStaticResource("StatusPillTextBlackColor") });
            partiallyPaidTrigger.Setters.Add(new Setter { Property = StatusPill.TitleProperty, Value = Translate("ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.PAYMENT_STATUS.PARTIALLY_PAID") });
            statusPill.Triggers.Add(partiallyPaidTrigger);

            var uninitiatedTrigger = new DataTrigger(typeof(StatusPill)) {
                Binding = new Binding("Status", source: this),
                Value = InvoicePaymentStatus.UNINITIATED
            };
            uninitiatedTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
            statusPill.Triggers.Add(uninitiatedTrigger);

            statusLayout.Children.Add(statusPill);
            Children.Add(statusLayout);

            var downloadInvoiceLabel = new Label();
            Grid.SetRow(downloadInvoiceLabel, 5);
            Grid.SetColumn(downloadInvoiceLabel, 2);
            Grid.SetColumnSpan(downloadInvoiceLabel, 2);
            downloadInvoiceLabel.Margin = FlowDirectionMargin(0, 4, 36, 0);
            downloadInvoiceLabel.AutomationId = "DownloadInvoiceLabel";
            downloadInvoiceLabel.HorizontalTextAlignment = TextAlignment.End;
            downloadInvoiceLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsDocumentsLinkVisible"));
            downloadInvoiceLabel.Style = (Style)FindStaticResource("TextGray");
            downloadInvoiceLabel.Text = Translate("ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.DOWNLOAD.INVOICE");
            downloadInvoiceLabel.TextColor = (Color)FindStaticResource("PrimaryColor");
            downloadInvoiceLabel.VerticalOptions = LayoutOptions.Center;
            var downloadInvoiceTap = new TapGestureRecognizer();
            downloadInvoiceTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("DownloadInvoiceCommand", source: this));
            downloadInvoiceTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            downloadInvoiceTap.NumberOfTapsRequired = 1;
            downloadInvoiceLabel.GestureRecognizers.Add(downloadInvoiceTap);
            Children.Add(downloadInvoiceLabel);

            var downloadTaxDetailsLabel = new Label();
            Grid.SetRow(downloadTaxDetailsLabel, 6);
            Grid.SetColumn(downloadTaxDetailsLabel, 2);
            Grid.SetColumnSpan(downloadTaxDetailsLabel, 2);
            downloadTaxDetailsLabel.Margin = FlowDirectionMargin(0, 10, 36, 25);
            downloadTaxDetailsLabel.AutomationId = "DownloadTaxDetailsLabel";
            downloadTaxDetailsLabel.HorizontalTextAlignment = TextAlignment.End;
            downloadTaxDetailsLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsDocumentsLinkVisible"));
            downloadTaxDetailsLabel.Style = (Style)FindStaticResource("TextGray");
            downloadTaxDetailsLabel.Text = Translate("ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.DOWNLOAD.TAX_DETAILS");
            downloadTaxDetailsLabel.TextColor = (Color)FindStaticResource("PrimaryColor");
            downloadTaxDetailsLabel.VerticalOptions = LayoutOptions.Center;
            var downloadTaxDetailsTap = new TapGestureRecognizer();
            downloadTaxDetailsTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("DownloadTaxDetailsCommand", source: this));
            downloadTaxDetailsTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            downloadTaxDetailsTap.NumberOfTapsRequired = 1;
            downloadTaxDetailsLabel.GestureRecognizers.Add(downloadTaxDetailsTap);
            Children.Add(downloadTaxDetailsLabel);
        }

        /// <summary>
        /// Checks the control's own dictionary first, then falls back to the application's
        /// dictionary without a check, so a key missing from both is not handled here.
        /// </summary>
        private object FindStaticResource(string key) {
            if (Resources != null && Resources.TryGetValue(key, out var value)) {
                return value;
            }
            return Application.Current.Resources[key];
        }

        private static Thickness FlowDirectionMargin(double left, double top, double right, double bottom) {
            var extension = new FlowDirectionThicknessExtension { Value = new Thickness(left, top, right, bottom) };
            // Markup extensions are invoked directly with a null service provider.
            return (Thickness)((IMarkupExtension)extension).ProvideValue(null);
        }

        private static TextAlignment FlowDirectionAlignment(FlowDirectionType key) {
            var extension = new FlowDirectionExtension { Key = key };
            return (TextAlignment)((IMarkupExtension)extension).ProvideValue(null);
        }

        private static string Translate(string key) {
            var extension = new StaticTranslateExtension { Key = key };
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }
    }
}
