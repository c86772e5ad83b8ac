using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Transactions;

/// <summary>
/// Represents a basic transaction class
/// </summary>
public sealed class Transaction : ObservableObject
{
    #region Fields

    /// <summary>
    /// Only this field raises change notifications on Transaction; the other properties are plain
    /// fields, so UI bindings refresh on FormatedPrice changes alone.
    /// </summary>
    private string formatedPrice;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string countryName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string countryIsoCode;

    /// <summary>
    /// Value used to identify if we want to show the IsMandatoryLocalInvoiceLanguage message in the invoice or soa pdf
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool legalProcessNotEnabled;
    
    /// <summary>
    /// SumPrice, Currency and IsFormatedPriceVisible are all derived from this list on every read;
    /// null yields zero, a null currency and false.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IEnumerable<BasePrice> prices;

    /// <summary>
    /// CountryOverrideOpenBalance reads this list on every access; a null list gives a null
    /// override.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IEnumerable<TransactionSummary> transactionSummaries;

    /// <summary>
    /// Value used to identify if we want to download the invoice in local language or english
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? isMandatoryLocalInvoiceLanguage;
    
    #endregion
    
    #region Properties

    /// <summary>
    /// The country name of the country where the centre is located
    /// </summary>
    public string CountryName
    {
        get => countryName;
        set => countryName = value;
    }
    
    /// <summary>
    /// Sums all the prices related to this transaction.
    /// Can contains a transaction price in multiple currencies.
    /// </summary>
    public decimal SumPrice => Prices?.Sum(b => b.Amount ?? decimal.Zero) ?? decimal.Zero;
    
    /// <summary>
    /// Holds the formatted price and currency for the <see cref="SumPrice"/> property
    /// </summary>
    public string FormatedPrice { get => formatedPrice; set => SetProperty(ref formatedPrice, value); }

    /// <summary>
    /// Value containing the iso code of the country this invoice is for
    /// </summary>
    public string CountryIsoCode
    {
        get => countryIsoCode;
        set => countryIsoCode = value;
    }

    /// <summary>
    /// Checks and returns the override open balance value if it was updated by an admin user on the entire country open balance
    /// </summary>
    public DateTime? CountryOverrideOpenBalance =>
        TransactionSummaries?.FirstOrDefault(b => b.OverrideOpenBalance is not null)?.OverrideOpenBalance;
    
    /// <summary>
    /// Value used to identify if we want to show the IsMandatoryLocalInvoiceLanguage message in the invoice or soa pdf
    /// </summary>
    public bool LegalProcessNotEnabled
    {
        get => legalProcessNotEnabled;
        set => legalProcessNotEnabled = value;
    }

    /// <summary>
    /// Holds the currency for this transaction
    /// </summary>
    public Currency? Currency => Prices?.FirstOrDefault()?.Currency;

    /// <summary>
    /// Checks if the formated price property is visible or not
    /// </summary>
    public bool IsFormatedPriceVisible => Prices?.FirstOrDefault()?.Amount is not null;

    /// <summary>
    /// The list of prices for this transaction
    /// </summary>
    public IEnumerable<BasePrice> Prices
    {
        // Prices in different currencies are still added together by SumPrice, e.g. 10 and 5 give
        // 15 whatever their currencies.
        get => prices;
        set => prices = value;
    }

    /// <summary>
    /// A list with summaries of this transaction for the country
    /// Usually there is one summary
    /// Or a second one used when an override open balance is applied
    /// </summary>
    public IEnumerable<TransactionSummary>? TransactionSummaries
    {
        // Only the first summary with a non-null OverrideOpenBalance counts, so the order of the
        // list decides which override is reported.
        get => transactionSummaries;
        set => transactionSummaries = value;
    }

    /// <summary>
    /// Reflects the value sent by BE
    /// If the transaction is:
    /// 1. invoice - will return a value that defines if the invoice should be downloaded in local language or english.
    /// The local language may return the english one as well.
    /// 2. receipt, credit-note, or payment advice - value will be null
    /// </summary>
    public bool? IsMandatoryLocalInvoiceLanguage
    {
        get => isMandatoryLocalInvoiceLanguage;
        set => isMandatoryLocalInvoiceLanguage = value;
    }
    #endregion
}
