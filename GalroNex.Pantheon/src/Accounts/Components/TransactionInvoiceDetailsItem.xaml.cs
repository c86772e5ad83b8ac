/*
 * Lays out one invoice transaction row as a Grid whose display values, selection flags, payment
 * status and download/selection commands are all bindable properties stored through
 * GetValue/SetValue. When the binding context changes to a non-null value, the handler picks a
 * radio-button or checkbox template from the control's Resources according to IsSingleSelection.
 * It builds a view from that template, places it in the left column of
 * invoiceDetailsExpandedItemRoot, and swaps out any selector it added before.
 */
using System;
using Xamarin.Forms;
using System.Windows.Input;
using GalroNex.Pantheon.Models.Models.Invoices;

namespace GalroNex.Pantheon.Accounts.Components
{
    public partial class TransactionInvoiceDetailsItem : Grid
    {
        #region CONSTRUCTOR

        public TransactionInvoiceDetailsItem()
        {
            // Loads the control's XAML markup; the handler below relies on
            // invoiceDetailsExpandedItemRoot and Resources being available after this.
            InitializeComponent();
        }

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Each property wraps a bindable property, so XAML bindings, styles and code all read and
        /// write the same stored value.
        /// </summary>
        public string Title
        {
            get => (string) this.GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public string Price
        {
            get => (string) this.GetValue(PriceProperty);
            set => SetValue(PriceProperty, value);
        }

        public string ExchangePriceSymbol
        {
            get => (string) this.GetValue(ExchangePriceSymbolProperty);
            set => SetValue(ExchangePriceSymbolProperty, value);
        }

        public string ExchangePrice
        {
            get => (string) this.GetValue(ExchangePriceProperty);
            set => SetValue(ExchangePriceProperty, value);
        }

        public string TransactionType
        {
            get => (string) this.GetValue(TransactionTypeProperty);
            set => SetValue(TransactionTypeProperty, value);
        }

        public bool IsCanBeSelected
        {
            get => (bool) this.GetValue(IsCanBeSelectedProperty);
            set => SetValue(IsCanBeSelectedProperty, value);
        }

        public bool IsSelected
        {
            get => (bool) this.GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        public bool IsDisabled
        {
            get => (bool) this.GetValue(IsDisabledProperty);
            set => SetValue(IsDisabledProperty, value);
        }

        /// <summary>
        /// Read only when the binding-context handler runs, so changing it afterwards does not swap
        /// the selector until the binding context changes again.
        /// </summary>
        public bool IsSingleSelection
        {
            get => (bool) this.GetValue(IsSingleSelectionProperty);
            set => SetValue(IsSingleSelectionProperty, value);
        }

        public InvoicePaymentStatus Status
        {
            get => (InvoicePaymentStatus) this.GetValue(StatusProperty);
            set => SetValue(StatusProperty, value);
        }

        public string TransactionDate
        {
            get => (string) this.GetValue(TransactionDateProperty);
            set => SetValue(TransactionDateProperty, value);
        }

        public ICommand DownloadTaxDetailsCommand
        {
            get => (ICommand) this.GetValue(DownloadTaxDetailsCommandProperty);
            set => SetValue(DownloadTaxDetailsCommandProperty, value);
        }

        public ICommand DownloadInvoiceCommand
        {
            get => (ICommand) this.GetValue(DownloadInvoiceCommandProperty);
            set => SetValue(DownloadInvoiceCommandProperty, value);
        }

        public ICommand SelectCenterTransactionCommand
        {
            get => (ICommand) this.GetValue(SelectCenterTransactionCommandProperty);
            set => SetValue(SelectCenterTransactionCommandProperty, value);
        }
        #endregion

        #region METHODS

        /// <summary>
        /// Tracks the selector view this control last added, so the next binding-context change can
        /// remove it first and the root keeps at most one selector.
        /// </summary>
        private View _selectorLayout;

        private void RootViewOnBindingContextChanged(object sender, EventArgs e)
        {
            // A null context leaves any existing selector in place.
            if (BindingContext == null)
                return;

            DataTemplate dynamicTemplate = null;

            // For example, IsSingleSelection true looks up "RadiobuttonTemplate", false looks up
            // "CheckboxTemplate"; a missing key or a non-DataTemplate value leaves dynamicTemplate
            // null.
            if(IsSingleSelection)
            {
                if (Resources.TryGetValue("RadiobuttonTemplate", out var viewTemplate))
                    dynamicTemplate = viewTemplate as DataTemplate;
            }
            else
            {
                if (Resources.TryGetValue("CheckboxTemplate", out var viewTemplate))
                    dynamicTemplate = viewTemplate as DataTemplate;
            }

            // With no usable template, nothing is added or removed, so the previous selector
            // stays.
            if(dynamicTemplate != null)
            {
                // CreateContent builds a new view on every call, which is why the old one must be
                // removed below.
                var dynamicLayout = (View)dynamicTemplate.CreateContent();
                // Places the selector at row 1, column 0, spanning six rows.
                dynamicLayout.SetValue(Grid.RowProperty, 1);
                dynamicLayout.SetValue(Grid.ColumnProperty, 0);
                dynamicLayout.SetValue(Grid.RowSpanProperty, 6);

                // Removing before adding prevents stacked selectors after repeated binding-context
                // changes.
                if (_selectorLayout != null)
                    invoiceDetailsExpandedItemRoot.Children.Remove(_selectorLayout);

                invoiceDetailsExpandedItemRoot.Children.Add(dynamicLayout);
                _selectorLayout = dynamicLayout;
            }
        }
        #endregion
    }
}
