/*
 * Provides a sealed Grid-based item template that exposes a set of bindable properties: a title,
 * expand and loading state, a sequence of centre transaction models with a load-more command, an
 * SOA flag, and an upload command. Each CLR property is a thin wrapper over GetValue and SetValue
 * on its static BindableProperty, so values set from code and values pushed by data bindings share
 * one store. The constructor only loads the compiled markup and holds no other state.
 */
using GalroNex.Pantheon.Models.Models.Invoices;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ItemTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class UploadInvoiceDocumentItemTemplate : Grid
    {
        /// <summary>
        /// TwoWay here means a command assigned on the template side can flow back to the bound
        /// source, unlike the default OneWay mode used by Title.
        /// </summary>
        public static readonly BindableProperty ExpandCommandProperty = BindableProperty.Create(nameof(ExpandCommand), typeof(ICommand), typeof(UploadInvoiceDocumentItemTemplate), default(ICommand), BindingMode.TwoWay);
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(UploadInvoiceDocumentItemTemplate), default(string));
        public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(UploadInvoiceDocumentItemTemplate), false, BindingMode.TwoWay);
        public static readonly BindableProperty IsSoaEnabledProperty = BindableProperty.Create(nameof(IsSoaEnabled), typeof(bool), typeof(UploadInvoiceDocumentItemTemplate), false, BindingMode.TwoWay);
        public static readonly BindableProperty LoadMoreCommandProperty = BindableProperty.Create(nameof(LoadMoreCommand), typeof(ICommand), typeof(UploadInvoiceDocumentItemTemplate), default(ICommand), BindingMode.TwoWay);
        /// <summary>
        /// This is the only flag that defaults to true, so the more button counts as visible until
        /// a binding or setter turns it off; it also keeps the default OneWay mode.
        /// </summary>
        public static readonly BindableProperty IsMoreButtonVisibleProperty = BindableProperty.Create(nameof(IsMoreButtonVisible), typeof(bool), typeof(UploadInvoiceDocumentItemTemplate), true);
        public static readonly BindableProperty IsLoadingProperty = BindableProperty.Create(nameof(IsLoading), typeof(bool), typeof(UploadInvoiceDocumentItemTemplate), false, BindingMode.TwoWay);
        /// <summary>
        /// The sequence defaults to null, not an empty collection, so readers of CentreTransactions
        /// must handle null before enumerating.
        /// </summary>
        public static readonly BindableProperty CentreTransactionsProperty = BindableProperty.Create(nameof(CentreTransactions), typeof(IEnumerable<Models.Models.Transactions.CentreTransactionItemModel>), typeof(UploadInvoiceDocumentItemTemplate), default(IEnumerable<Models.Models.Transactions.CentreTransactionItemModel>), BindingMode.TwoWay);
        /// <summary>
        /// This flag is its own property and is never derived from CentreTransactions in this
        /// class, so the binding source must keep the two in step.
        /// </summary>
        public static readonly BindableProperty HasCentreTransactionsProperty = BindableProperty.Create(nameof(HasCentreTransactions), typeof(bool), typeof(UploadInvoiceDocumentItemTemplate), false, BindingMode.TwoWay);
        public static readonly BindableProperty IsUploadButtonVisibleProperty = BindableProperty.Create(nameof(IsUploadButtonVisible), typeof(bool), typeof(UploadInvoiceDocumentItemTemplate), null, BindingMode.TwoWay);
        public static readonly BindableProperty UploadFinancialDocumentCommandProperty = BindableProperty.Create(nameof(UploadFinancialDocumentCommand), typeof(ICommand), typeof(UploadInvoiceDocumentItemTemplate), default(ICommand), BindingMode.TwoWay);

        public UploadInvoiceDocumentItemTemplate()
        {
            // Builds the element tree from the markup compiled at build time by the
            // XamlCompilation attribute; named elements from the markup can only be used after
            // this call.
            InitializeComponent();
        }

        public ICommand ExpandCommand
        {
            get => (ICommand)GetValue(ExpandCommandProperty);
            set => SetValue(ExpandCommandProperty, value);
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public bool IsSoaEnabled
        {
            get => (bool)GetValue(IsSoaEnabledProperty);
            set => SetValue(IsSoaEnabledProperty, value);
        }

        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        public ICommand LoadMoreCommand
        {
            get => (ICommand)GetValue(LoadMoreCommandProperty);
            set => SetValue(LoadMoreCommandProperty, value);
        }

        public bool IsMoreButtonVisible
        {
            get => (bool)GetValue(IsMoreButtonVisibleProperty);
            set => SetValue(IsMoreButtonVisibleProperty, value);
        }

        public bool IsLoading
        {
            get => (bool)GetValue(IsLoadingProperty);
            set => SetValue(IsLoadingProperty, value);
        }

        public IEnumerable<Models.Models.Transactions.CentreTransactionItemModel> CentreTransactions
        {
            // Returns null until a sequence is bound or set, because the registered default is
            // null.
            get => (IEnumerable<Models.Models.Transactions.CentreTransactionItemModel>)GetValue(CentreTransactionsProperty);
            set => SetValue(CentreTransactionsProperty, value);
        }

        public bool HasCentreTransactions
        {
            // Reads only the stored flag; an empty or null CentreTransactions does not change it
            // here.
            get => (bool)GetValue(HasCentreTransactionsProperty);
            set => SetValue(HasCentreTransactionsProperty, value);
        }

        public bool IsUploadButtonVisible
        {
            get => (bool)GetValue(IsUploadButtonVisibleProperty);
            set => SetValue(IsUploadButtonVisibleProperty, value);
        }

        public ICommand UploadFinancialDocumentCommand
        {
            // Like the other command properties, it returns null when nothing is bound, so any
            // caller that invokes it directly must check for null first.
            get => (ICommand)GetValue(UploadFinancialDocumentCommandProperty);
            set => SetValue(UploadFinancialDocumentCommandProperty, value);
        }
    }
}
