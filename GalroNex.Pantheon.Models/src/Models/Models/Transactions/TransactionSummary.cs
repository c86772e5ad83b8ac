using System;
using System.Collections.Generic;
using System.Diagnostics;
using GalroNex.Pantheon.Models.Models.Common;
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Models.Models.Transactions;

/// <summary>
/// Per-centre totals returned with transactions; one summary can cover several centre numbers.
/// </summary>
public sealed class TransactionSummary
{
    #region Fields
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IEnumerable<int> centerNumbers;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string centerName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isOpsCentre;
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? overrideOpenBalance;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IEnumerable<BasePrice> prices;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isPspEnabled;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isPayable;
    #endregion
    
    #region Properties
 
    /// <summary>
    /// TransactionSummaryItemModel reads the first entry as its centre number and throws if the
    /// list is empty or null.
    /// </summary>
    public IEnumerable<int> CentreNumbers
    {
        get => centerNumbers;
        set => centerNumbers = value;
    }

    public string CentreName
    {
        get => centerName;
        set => centerName = value;
    }

    /// <summary>
    /// Property to flag if centre is an Ops Centre or not
    /// </summary>
    public bool IsOpsCentre
    {
        get => isOpsCentre;
        set => isOpsCentre = value;
    }

    /// <summary>
    /// A non-null value marks an admin override of the open balance; Transaction reports the first
    /// such date it finds.
    /// </summary>
    public DateTime? OverrideOpenBalance
    {
        get => overrideOpenBalance;
        set => overrideOpenBalance = value;
    }

    /// <summary>
    /// Prices may hold several currencies; consumers add the amounts and take the first currency.
    /// </summary>
    public IEnumerable<BasePrice> Prices
    {
        get => prices;
        set => prices = value;
    }

    /// <summary>
    /// Shows of a the transactions over the selected centers are eligible for PSP.
    /// </summary>
    public bool IsPspEnabled
    {
        get => isPspEnabled;
        set => isPspEnabled = value;
    }

    /// <summary>
    /// Property to determine if the this <see cref="TransactionSummary"/> is payable or not
    /// </summary>
    public bool IsPayable
    {
        get => isPayable;
        set => isPayable = value;
    }
    #endregion
}
