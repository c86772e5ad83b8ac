/*
 * Declares the bindable properties of an invoice details row that derives from Grid, so XAML and
 * view models can bind its title, prices, transaction type, date, payment status, selection flags
 * and commands. Each property is registered with this type as owner and keyed by nameof the
 * matching wrapper property. Binding modes decide whether values only flow into the row or also
 * flow back to the source.
 */
using GalroNex.Pantheon.Models.Models.Transactions;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.Components
{
  public partial class TransactionInvoiceDetailsItem : Grid
  {
    /// <summary>
    /// String properties given no default start as null. They take already formatted text, so no
    /// conversion happens here.
    /// </summary>
    public static readonly BindableProperty TitleProperty =
      BindableProperty.Create(nameof(Title), typeof(string), typeof(TransactionInvoiceDetailsItem), defaultBindingMode: BindingMode.OneWay);

    public static readonly BindableProperty PriceProperty =
      BindableProperty.Create(nameof(Price), typeof(string), typeof(TransactionInvoiceDetailsItem), defaultBindingMode: BindingMode.OneWay);

    public static readonly BindableProperty ExchangePriceSymbolProperty =
     BindableProperty.Create(nameof(ExchangePriceSymbol), typeof(string), typeof(TransactionInvoiceDetailsItem), defaultBindingMode: BindingMode.OneWay);

    public static readonly BindableProperty ExchangePriceProperty =
      BindableProperty.Create(nameof(ExchangePrice), typeof(string), typeof(TransactionInvoiceDetailsItem), defaultBindingMode: BindingMode.OneWay);

    public static readonly BindableProperty TransactionTypeProperty =
      BindableProperty.Create(nameof(TransactionType), typeof(string), typeof(TransactionInvoiceDetailsItem), defaultBindingMode: BindingMode.OneWay);

    /// <summary>
    /// Selection flags default to false. This one is one-way, so the row only reads whether
    /// selection is allowed.
    /// </summary>
    public static readonly BindableProperty IsCanBeSelectedProperty = BindableProperty.Create(
    nameof(IsCanBeSelected), typeof(bool), typeof(TransactionInvoiceDetailsItem), false, BindingMode.OneWay);

    /// <summary>
    /// Two-way binding lets a selection change made on the row write back to the bound source.
    /// </summary>
    public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(
     nameof(IsSelected), typeof(bool), typeof(TransactionInvoiceDetailsItem), false, BindingMode.TwoWay);

    /// <summary>
    /// Also two-way, so a disabled state set on the row flows back to the source as well.
    /// </summary>
    public static readonly BindableProperty IsDisabledProperty = BindableProperty.Create(
     nameof(IsDisabled), typeof(bool), typeof(TransactionInvoiceDetailsItem), false, BindingMode.TwoWay);

    public static readonly BindableProperty IsSingleSelectionProperty = BindableProperty.Create(
     nameof(IsSingleSelection), typeof(bool), typeof(TransactionInvoiceDetailsItem), false, BindingMode.OneWay);

    /// <summary>
    /// The default is the enum's zero value, so an unbound row shows that status.
    /// </summary>
    public static readonly BindableProperty StatusProperty =
     BindableProperty.Create(nameof(Status), typeof(Pantheon.Models.Models.Invoices.InvoicePaymentStatus), typeof(TransactionInvoiceDetailsItem), default(Pantheon.Models.Models.Invoices.InvoicePaymentStatus), defaultBindingMode: BindingMode.OneWay);

    public static readonly BindableProperty TransactionDateProperty =
      BindableProperty.Create(nameof(TransactionDate), typeof(string), typeof(TransactionInvoiceDetailsItem), defaultBindingMode: BindingMode.OneWay);

    /// <summary>
    /// Command properties have no default, so they stay null until bound.
    /// </summary>
    public static readonly BindableProperty DownloadInvoiceCommandProperty =
     BindableProperty.Create(nameof(DownloadInvoiceCommand), typeof(ICommand), typeof(TransactionInvoiceDetailsItem), defaultBindingMode: BindingMode.OneWay);

    public static readonly BindableProperty DownloadTaxDetailsCommandProperty =
     BindableProperty.Create(nameof(DownloadTaxDetailsCommand), typeof(ICommand), typeof(TransactionInvoiceDetailsItem), defaultBindingMode: BindingMode.OneWay);

    /// <summary>
    /// Unlike the other commands this one is two-way, so a command assigned on the row is pushed
    /// back to the source.
    /// </summary>
    public static readonly BindableProperty SelectCenterTransactionCommandProperty =
     BindableProperty.Create(nameof(SelectCenterTransactionCommand), typeof(ICommand), typeof(TransactionInvoiceDetailsItem), defaultBindingMode: BindingMode.TwoWay);
  }
}
