/*
 * Declares the bindable properties of an invoice-transaction list item that derives from Grid, so
 * a page or list can bind display text, selection flags, a payment status and three commands onto
 * it. Each public property is a thin wrapper: its getter casts GetValue and its setter calls
 * SetValue on a matching static BindableProperty field, so the value lives in the BindableObject
 * store and raises change notifications. Bindings set values through the static fields and not
 * through the wrappers, so logic added to a getter or setter would be skipped. Most properties
 * flow one way from the source; IsSelected, IsDisabled and SelectCenterTransactionCommand are
 * registered TwoWay.
 */
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Models.Models.Invoices;

namespace GalroNex.Pantheon.Accounts.ItemTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class TransactionInvoiceDetailsItemTemplate : Grid
    {
        /// <summary>
        /// Text shown as the item title; stays null until a binding or caller sets it, because
        /// TitleProperty has no default text.
        /// </summary>
        public string Title
        {
            // GetValue returns object, so the cast to string is needed; a null stored value casts
            // to null without throwing.
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        /// <summary>
        /// The price arrives as an already formatted string, so any currency or number formatting
        /// must happen before the value is bound here.
        /// </summary>
        public string Price
        {
            get => (string)GetValue(PriceProperty);
            set => SetValue(PriceProperty, value);
        }

        /// <summary>
        /// Symbol kept apart from ExchangePrice, so the symbol and the amount can be bound from
        /// separate source fields.
        /// </summary>
        public string ExchangePriceSymbol
        {
            get => (string)GetValue(ExchangePriceSymbolProperty);
            set => SetValue(ExchangePriceSymbolProperty, value);
        }

        /// <summary>
        /// Second price text next to ExchangePriceSymbol; like Price it is a string, so this type
        /// does no conversion or rounding.
        /// </summary>
        public string ExchangePrice
        {
            get => (string)GetValue(ExchangePriceProperty);
            set => SetValue(ExchangePriceProperty, value);
        }

        /// <summary>
        /// Transaction type is held as free text rather than an enum, so any string from the source
        /// is accepted unchanged.
        /// </summary>
        public string TransactionType
        {
            get => (string)GetValue(TransactionTypeProperty);
            set => SetValue(TransactionTypeProperty, value);
        }

        /// <summary>
        /// Flag stored as a boxed bool; the getter unboxes it, which works because the registered
        /// default is false and not null.
        /// </summary>
        public bool IsCanBeSelected
        {
            get => (bool)GetValue(IsCanBeSelectedProperty);
            set => SetValue(IsCanBeSelectedProperty, value);
        }

        /// <summary>
        /// Registered TwoWay, so when the control itself changes IsSelected the new value is
        /// written back to the bound source property.
        /// </summary>
        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        /// <summary>
        /// Also TwoWay like IsSelected; a value set on the control is pushed back to the source
        /// instead of staying local.
        /// </summary>
        public bool IsDisabled
        {
            get => (bool)GetValue(IsDisabledProperty);
            set => SetValue(IsDisabledProperty, value);
        }

        /// <summary>
        /// One-way flag read from the source; it defaults to false when nothing is bound.
        /// </summary>
        public bool IsSingleSelection
        {
            get => (bool)GetValue(IsSingleSelectionProperty);
            set => SetValue(IsSingleSelectionProperty, value);
        }

        /// <summary>
        /// The getter unboxes to the enum, so the stored value must be an InvoicePaymentStatus;
        /// StatusProperty's default is InvoicePaymentStatus.Unknown, so reading before any binding
        /// gives Unknown rather than throwing.
        /// </summary>
        public InvoicePaymentStatus Status
        {
            get => (InvoicePaymentStatus)GetValue(StatusProperty);
            set => SetValue(StatusProperty, value);
        }

        /// <summary>
        /// The date is passed as preformatted text, so culture and format choices belong to the
        /// binding source.
        /// </summary>
        public string TransactionDate
        {
            get => (string)GetValue(TransactionDateProperty);
            set => SetValue(TransactionDateProperty, value);
        }

        /// <summary>
        /// Command bound from the source; it stays null until bound, so anything that invokes it
        /// must allow for a null value.
        /// </summary>
        public ICommand DownloadTaxDetailsCommand
        {
            get => (ICommand)GetValue(DownloadTaxDetailsCommandProperty);
            set => SetValue(DownloadTaxDetailsCommandProperty, value);
        }

        /// <summary>
        /// Same pattern as DownloadTaxDetailsCommand: a null default and a one-way flow from the
        /// source.
        /// </summary>
        public ICommand DownloadInvoiceCommand
        {
            get => (ICommand)GetValue(DownloadInvoiceCommandProperty);
            set => SetValue(DownloadInvoiceCommandProperty, value);
        }

        /// <summary>
        /// Unlike the other two commands, this one is registered TwoWay, so a command assigned on
        /// the control is written back to the source.
        /// </summary>
        public ICommand SelectCenterTransactionCommand
        {
            get => (ICommand)GetValue(SelectCenterTransactionCommandProperty);
            set => SetValue(SelectCenterTransactionCommandProperty, value);
        }

        /// <summary>
        /// Each field below passes nameof of its wrapper, so renaming a property keeps the
        /// registered name and the binding path in step; the owner type must stay this class for
        /// the registration to attach here.
        /// </summary>
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(
                                                                         nameof(Title),
                                                                         typeof(string),
                                                                         typeof(TransactionInvoiceDetailsItemTemplate),
                                                                         null,
                                                                         BindingMode.OneWay
                                                                        );

        /// <summary>
        /// Null default and OneWay, the same registration shape as TitleProperty.
        /// </summary>
        public static readonly BindableProperty PriceProperty = BindableProperty.Create(
                                                                                         nameof(Price),
                                                                                         typeof(string),
                                                                                         typeof(TransactionInvoiceDetailsItemTemplate),
                                                                                         null,
                                                                                         BindingMode.OneWay
                                                                                        );

        /// <summary>
        /// Registered with a null default, so ExchangePriceSymbol reads as null until bound.
        /// </summary>
        public static readonly BindableProperty ExchangePriceSymbolProperty = BindableProperty.Create(
                                                                                                       nameof(ExchangePriceSymbol),
                                                                                                       typeof(string),
                                                                                                       typeof(TransactionInvoiceDetailsItemTemplate),
                                                                                                       null,
                                                                                                       BindingMode.OneWay
                                                                                                      );

        /// <summary>
        /// Null default and one-way flow, matching the other price field.
        /// </summary>
        public static readonly BindableProperty ExchangePriceProperty = BindableProperty.Create(
                                                                                                nameof(ExchangePrice),
                                                                                                typeof(string),
                                                                                                typeof(TransactionInvoiceDetailsItemTemplate),
                                                                                                null,
                                                                                                BindingMode.OneWay
                                                                                               );

        /// <summary>
        /// String-typed registration; a non-string value set here would not match the string cast
        /// in the TransactionType getter.
        /// </summary>
        public static readonly BindableProperty TransactionTypeProperty = BindableProperty.Create(
                                                                                                    nameof(TransactionType),
                                                                                                    typeof(string),
                                                                                                    typeof(TransactionInvoiceDetailsItemTemplate),
                                                                                                    null,
                                                                                                    BindingMode.OneWay
                                                                                                   );

        /// <summary>
        /// The default false must stay a bool: the unboxing cast in IsCanBeSelected would throw if
        /// it read a null default.
        /// </summary>
        public static readonly BindableProperty IsCanBeSelectedProperty = BindableProperty.Create(
                                                                                                   nameof(IsCanBeSelected),
                                                                                                   typeof(bool),
                                                                                                   typeof(TransactionInvoiceDetailsItemTemplate),
                                                                                                   false,
                                                                                                   BindingMode.OneWay
                                                                                                  );

        /// <summary>
        /// TwoWay mode is what sends changes made on the control back to the bound selection state;
        /// with OneWay the source would never see them.
        /// </summary>
        public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(
                                                                                             nameof(IsSelected),
                                                                                             typeof(bool),
                                                                                             typeof(TransactionInvoiceDetailsItemTemplate),
                                                                                             false,
                                                                                             BindingMode.TwoWay
                                                                                            );

        /// <summary>
        /// TwoWay like IsSelectedProperty, so a disabled state set on the control is reported back
        /// to the source.
        /// </summary>
        public static readonly BindableProperty IsDisabledProperty = BindableProperty.Create(
                                                                                             nameof(IsDisabled),
                                                                                             typeof(bool),
                                                                                             typeof(TransactionInvoiceDetailsItemTemplate),
                                                                                             false,
                                                                                             BindingMode.TwoWay
                                                                                            );

        /// <summary>
        /// One-way with a false default, so the single-selection mode is off unless the source
        /// turns it on.
        /// </summary>
        public static readonly BindableProperty IsSingleSelectionProperty = BindableProperty.Create(
                                                                                                     nameof(IsSingleSelection),
                                                                                                     typeof(bool),
                                                                                                     typeof(TransactionInvoiceDetailsItemTemplate),
                                                                                                     false,
                                                                                                     BindingMode.OneWay
                                                                                                    );

        /// <summary>
        /// The default InvoicePaymentStatus.Unknown gives the enum cast in Status a valid boxed
        /// value before any binding runs.
        /// </summary>
        public static readonly BindableProperty StatusProperty = BindableProperty.Create(
                                                                                         nameof(Status),
                                                                                         typeof(InvoicePaymentStatus),
                                                                                         typeof(TransactionInvoiceDetailsItemTemplate),
                                                                                         InvoicePaymentStatus.Unknown,
                                                                                         BindingMode.OneWay
                                                                                        );

        /// <summary>
        /// Null default, so TransactionDate reads as null until the source supplies formatted text.
        /// </summary>
        public static readonly BindableProperty TransactionDateProperty = BindableProperty.Create(
                                                                                                   nameof(TransactionDate),
                                                                                                   typeof(string),
                                                                                                   typeof(TransactionInvoiceDetailsItemTemplate),
                                                                                                   null,
                                                                                                   BindingMode.OneWay
                                                                                                  );

        /// <summary>
        /// Command slots default to null; nothing here supplies a fallback command.
        /// </summary>
        public static readonly BindableProperty DownloadInvoiceCommandProperty = BindableProperty.Create(
                                                                                 nameof(DownloadInvoiceCommand),
                                                                                 typeof(ICommand),
                                                                                 typeof(TransactionInvoiceDetailsItemTemplate),
                                                                                 null,
                                                                                 BindingMode.OneWay
                                                                                );

        /// <summary>
        /// Registered one way with a null default, like DownloadInvoiceCommandProperty.
        /// </summary>
        public static readonly BindableProperty DownloadTaxDetailsCommandProperty = BindableProperty.Create(
                                                                                   nameof(DownloadTaxDetailsCommand),
                                                                                   typeof(ICommand),
                                                                                   typeof(TransactionInvoiceDetailsItemTemplate),
                                                                                   null,
                                                                                   BindingMode.OneWay
                                                                                  );

        /// <summary>
        /// The only command registered TwoWay, so a command assigned on the control itself flows
        /// back to the source property.
        /// </summary>
        public static readonly BindableProperty SelectCenterTransactionCommandProperty = BindableProperty.Create(
                                                                                   nameof(SelectCenterTransactionCommand),
                                                                                   typeof(ICommand),
                                                                                   typeof(TransactionInvoiceDetailsItemTemplate),
                                                                                   null,
                                                                                   BindingMode.TwoWay
                                                                                  );
    }
}
