/*
 * Defines the bindable surface of a Grid-based transaction row: flags, title and price strings, a
 * list of centre transactions and several commands. Each one is a BindableProperty with a plain
 * CLR wrapper. The wrappers only read and write the property store through GetValue and SetValue.
 * So a value set from code and a value set through a binding end up in the same place and raise
 * the same change notifications. The constructor loads the compiled XAML, whose bindings read
 * these properties.
 */
using GalroNex.Pantheon.Models.Models.Transactions;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TransactionDetailsItem : Grid
    {
        /// <summary>
        /// Like every wrapper in this class, it adds no logic of its own. The getter unboxes the
        /// stored object, and because the property is registered as bool with a default of false,
        /// there is always a bool to unbox.
        /// </summary>
        public bool IsOpsCentre
        {
            get => (bool)GetValue(IsOpsCentreProperty);
            set => SetValue(IsOpsCentreProperty, value);
        }

        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        public bool IsLoading
        {
            get => (bool)GetValue(IsLoadingProperty);
            set => SetValue(IsLoadingProperty, value);
        }

        public bool IsMoreButtonVisible
        {
            get => (bool)GetValue(IsMoreButtonVisibleProperty);
            set => SetValue(IsMoreButtonVisibleProperty, value);
        }

        public bool IsFormatedPriceVisible
        {
            get => (bool)GetValue(IsFormatedPriceVisibleProperty);
            set => SetValue(IsFormatedPriceVisibleProperty, value);
        }

        public bool IsCheckBoxVisible
        {
            get => (bool)GetValue(IsCheckBoxVisibleProperty);
            set => SetValue(IsCheckBoxVisibleProperty, value);
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public string Price
        {
            get => (string)GetValue(PriceProperty);
            set => SetValue(PriceProperty, value);
        }

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        /// <summary>
        /// Returns null until a value is assigned or bound, because its property is created without
        /// a default value. Code that enumerates this list must check for null first.
        /// </summary>
        public IEnumerable<CentreTransactionItemModel> CentreTransactions
        {
            get => (IEnumerable<CentreTransactionItemModel>)GetValue(CentreTransactionsProperty);
            set => SetValue(CentreTransactionsProperty, value);
        }

        public bool IsSoaEnabled
        {
            get => (bool)GetValue(IsSoaEnabledProperty);
            set => SetValue(IsSoaEnabledProperty, value);
        }

        public ICommand ExpandCommand
        {
            get => (ICommand)GetValue(ExpandCommandProperty);
            set => SetValue(ExpandCommandProperty, value);
        }

        public ICommand DownloadTaxDetailsCommand
        {
            get => (ICommand)GetValue(DownloadTaxDetailsCommandProperty);
            set => SetValue(DownloadTaxDetailsCommandProperty, value);
        }

        public ICommand DownloadInvoiceCommand
        {
            get => (ICommand)GetValue(DownloadInvoiceCommandProperty);
            set => SetValue(DownloadInvoiceCommandProperty, value);
        }

        public ICommand DownloadStatementCommand
        {
            get => (ICommand)GetValue(DownloadStatementCommandProperty);
            set => SetValue(DownloadStatementCommandProperty, value);
        }

        public ICommand LoadMoreCommand
        {
            get => (ICommand)GetValue(LoadMoreCommandProperty);
            set => SetValue(LoadMoreCommandProperty, value);
        }

        public ICommand SelectCenterTransactionCommand
        {
            get => (ICommand)GetValue(SelectCenterTransactionCommandProperty);
            set => SetValue(SelectCenterTransactionCommandProperty, value);
        }

        public ICommand SelectCenterCommand
        {
            get => (ICommand)GetValue(SelectCenterCommandProperty);
            set => SetValue(SelectCenterCommandProperty, value);
        }

        /// <summary>
        /// Held as its own flag rather than computed. The getter never looks at CentreTransactions,
        /// so the two can disagree unless whoever sets the list also sets this.
        /// </summary>
        public bool HasCentreTransactions
        {
            get => (bool)GetValue(HasCentreTransactionsProperty);
            set => SetValue(HasCentreTransactionsProperty, value);
        }

        /// <summary>
        /// Static fields are initialized when the type is first used, before any instance exists.
        /// That is why the wrappers above can refer to them even though they are declared later in
        /// the file.
        /// </summary>
        public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(
            nameof(IsExpanded), typeof(bool), typeof(TransactionDetailsItem), false);

        public static readonly BindableProperty IsOpsCentreProperty = BindableProperty.Create(
            nameof(IsOpsCentre), typeof(bool), typeof(TransactionDetailsItem), false);

        public static readonly BindableProperty IsLoadingProperty =
       BindableProperty.Create(nameof(IsLoading), typeof(bool), typeof(TransactionDetailsItem), false);

        /// <summary>
        /// Unlike the other flags, this one starts true, so the more button shows until something
        /// sets it to false. TwoWay means a change made on the control is written back to the bound
        /// source even when the binding names no mode.
        /// </summary>
        public static readonly BindableProperty IsMoreButtonVisibleProperty = BindableProperty.Create(
            nameof(IsMoreButtonVisible), typeof(bool), typeof(TransactionDetailsItem), true, BindingMode.TwoWay);

        public static readonly BindableProperty IsFormatedPriceVisibleProperty = BindableProperty.Create(
            nameof(IsFormatedPriceVisible), typeof(bool), typeof(TransactionDetailsItem), false);

        public static readonly BindableProperty IsCheckBoxVisibleProperty = BindableProperty.Create(
            nameof(IsCheckBoxVisible), typeof(bool), typeof(TransactionDetailsItem), false);

        /// <summary>
        /// TwoWay by default, so a binding without its own Mode also copies Title changes from the
        /// control back to the source. The default value is null.
        /// </summary>
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(
            nameof(Title), typeof(string), typeof(TransactionDetailsItem), null, BindingMode.TwoWay);

        /// <summary>
        /// No default value is passed, so Price starts as null.
        /// </summary>
        public static readonly BindableProperty PriceProperty = BindableProperty.Create(
            nameof(Price), typeof(string), typeof(TransactionDetailsItem));

        /// <summary>
        /// TwoWay, so a change to IsSelected made on the control flows back to the bound source
        /// without the binding naming a mode.
        /// </summary>
        public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(
            nameof(IsSelected), typeof(bool), typeof(TransactionDetailsItem), false, BindingMode.TwoWay);

        public static readonly BindableProperty CentreTransactionsProperty = BindableProperty.Create(
            nameof(CentreTransactions), typeof(IEnumerable<CentreTransactionItemModel>), typeof(IEnumerable<CentreTransactionItemModel>));

        public static readonly BindableProperty IsSoaEnabledProperty = BindableProperty.Create(
            nameof(IsSoaEnabled), typeof(bool), typeof(TransactionDetailsItem), false);

        /// <summary>
        /// All command properties here start as null, so each action has no command behind it until
        /// one is bound or assigned.
        /// </summary>
        public static readonly BindableProperty ExpandCommandProperty = BindableProperty.Create(
            nameof(ExpandCommand), typeof(ICommand), typeof(TransactionDetailsItem));

        public static readonly BindableProperty DownloadInvoiceCommandProperty = BindableProperty.Create(
            nameof(DownloadInvoiceCommand), typeof(ICommand), typeof(TransactionDetailsItem));

        public static readonly BindableProperty DownloadTaxDetailsCommandProperty = BindableProperty.Create(
           nameof(DownloadTaxDetailsCommand), typeof(ICommand), typeof(TransactionDetailsItem));

        public static readonly BindableProperty DownloadStatementCommandProperty = BindableProperty.Create(
           nameof(DownloadStatementCommand), typeof(ICommand), typeof(TransactionDetailsItem));

        public static readonly BindableProperty LoadMoreCommandProperty = BindableProperty.Create(
           nameof(LoadMoreCommand), typeof(ICommand), typeof(TransactionDetailsItem));

        /// <summary>
        /// This command and SelectCenterCommand are the only TwoWay commands. A command assigned
        /// directly on the control is therefore pushed back to the bound source.
        /// </summary>
        public static readonly BindableProperty SelectCenterTransactionCommandProperty = BindableProperty.Create(
            nameof(SelectCenterTransactionCommand), typeof(ICommand), typeof(TransactionDetailsItem), null, BindingMode.TwoWay);

        public static readonly BindableProperty SelectCenterCommandProperty = BindableProperty.Create(
           nameof(SelectCenterCommand), typeof(ICommand), typeof(TransactionDetailsItem), null, BindingMode.TwoWay);

        /// <summary>
        /// Starts false, which matches the initial null CentreTransactions.
        /// </summary>
        public static readonly BindableProperty HasCentreTransactionsProperty = BindableProperty.Create(
            nameof(HasCentreTransactions), typeof(bool), typeof(TransactionDetailsItem), false);

        public TransactionDetailsItem()
        {
            // Builds the child views from the XAML compiled under XamlCompilation and applies its
            // bindings. It must run before any named child element is used.
            InitializeComponent();
        }
    }
}
