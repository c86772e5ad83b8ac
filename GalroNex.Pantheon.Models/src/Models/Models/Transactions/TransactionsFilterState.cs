/*
 * Holds the transaction list filter choices, meaning location numbers, type strings, payment
 * statuses and a from/to date range, and counts how many are active in each filter folder.
 * Overriding Copy lets a caller edit a copy and then keep or drop it without touching the
 * original.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Invoices;

namespace GalroNex.Pantheon.Models.Models.Transactions;

public sealed class TransactionsFilterState : FilterState
{
    #region Fields
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<int> locations;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<string> types;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<InvoicePaymentStatus> statuses;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? from;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? to;

    #endregion

    #region Constructor

    /// <summary>
    /// Starts with empty selections and a window from six months ago up to now, both in UTC, so the
    /// date range folder already counts 2.
    /// </summary>
    public TransactionsFilterState()
    {
        Locations = new List<int>();
        Types = new List<string>();
        Statuses = new List<InvoicePaymentStatus>();
        From = DateTime.UtcNow.AddMonths(-6);
        To = DateTime.UtcNow;
    }

    #endregion
    
    #region Properties

    public List<int> Locations
    {
        get => locations;
        set => locations = value;
    }

    public List<string> Types
    {
        get => types;
        set => types = value;
    }

    public List<InvoicePaymentStatus> Statuses
    {
        get => statuses;
        set => statuses = value;
    }

    public DateTime? From
    {
        get => from;
        set => from = value;
    }

    public DateTime? To
    {
        get => to;
        set => to = value;
    }

    /// <summary>
    /// Built afresh on each read and keyed by position in FoldersKeys, so the two lists must keep
    /// the same order. Each set date adds one: three locations plus both dates gives Location 3,
    /// Type 0, Status 0, DateRange 2. A null list makes this getter throw.
    /// </summary>
    public override Dictionary<string, int> FolderFiltersApplied => new()
    {
        [FoldersKeys[0]] = Locations.Count,
        [FoldersKeys[1]] = Types.Count,
        [FoldersKeys[2]] = Statuses.Count,
        [FoldersKeys[3]] =
            (From != null ? 1 : 0) +
            (To != null ? 1 : 0)
    };

    public override List<string> FoldersKeys => new ()
    {
        Resources.Strings.Location,
        Resources.Strings.Type,
        Resources.Strings.Status,
        Resources.Strings.DateRange
    };
    #endregion
    
    #region Methods

    /// <summary>
    /// The lists are copied, so edits to the copy stay local, but the new AvailableOptions
    /// dictionary still shares the same FilterItem lists with the original.
    /// </summary>
    public override FilterState Copy()
    {
        return new TransactionsFilterState
        {
            Locations = new List<int>(Locations),
            Types = new List<string>(Types),
            Statuses = new List<InvoicePaymentStatus>(Statuses),
            To = To,
            From = From,
            AvailableOptions = new Dictionary<string, List<FilterItem>>(AvailableOptions)
        };
    }

    #endregion
}
