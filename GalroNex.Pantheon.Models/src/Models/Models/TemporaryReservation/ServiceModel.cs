/*
 * Extends Service with the editable state of one service choice: selection, availability,
 * quantities, price totals, notes, time range and its servings. Most setters go through
 * SetProperty, which stores the value and raises PropertyChanged only when it differs, so bound
 * views refresh; IsUpdated is a plain flag that raises nothing.
 */
namespace GalroNex.Pantheon.Models.Models.TemporaryReservation;

using System;
using System.Collections.ObjectModel;
using System.Diagnostics;

public sealed class ServiceModel : Service
{
    /// <summary>
    /// Starts true, so a new model counts as available until set otherwise.
    /// </summary>
    private bool _isAvailable = true;

    private bool _isSelected;

    private bool _applyToAllSlots;

    private ObservableCollection<ServingModel> _servings;

    private int _quantity;

    private int _totalQuantity;

    private decimal _totalPrice;

    private string _notes;

    private DateTime? _startDateTime;

    private DateTime? _endDateTime;

    private string _totalPriceFormatted;

    private int? _servingsMaxCount;

    /// <summary>
    /// Hidden from debugger variable windows; the attribute does not change runtime behaviour.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _isUpdated;

    public bool IsSelected
    {
        get => _isSelected;
        set => this.SetProperty(ref _isSelected, value);
    }

    public bool IsAvailable
    {
        get => _isAvailable;

        set
        {
            this.SetProperty(ref _isAvailable, value);
        }
    }

    public bool ApplyToAllSlots
    {
        get => _applyToAllSlots;
        set => this.SetProperty(ref _applyToAllSlots, value);
    }

    public ObservableCollection<ServingModel> Servings
    {
        get => _servings;
        set => this.SetProperty(ref _servings, value);
    }

    public int Quantity
    {
        get => _quantity;
        set => this.SetProperty(ref _quantity, value);
    }

    public int TotalQuantity
    {
        get => _totalQuantity;
        set => this.SetProperty(ref _totalQuantity, value);
    }

    public decimal TotalPrice
    {
        // Zero counts as unset and falls back to Price.TotalPrice, so Price must be non-null while
        // no total is stored; assigning 0 also brings the fallback back.
        get => _totalPrice == default ? Price.TotalPrice : _totalPrice;
        set => this.SetProperty(ref _totalPrice, value);
    }

    /// <summary>
    /// Stored separately and never derived from TotalPrice, so callers must keep the two in step.
    /// </summary>
    public string TotalPriceFormatted
    {
        get => _totalPriceFormatted;
        set => this.SetProperty(ref _totalPriceFormatted, value);
    }

    public string Notes
    {
        get => _notes;
        set => this.SetProperty(ref _notes, value);
    }

    public DateTime? StartDateTime
    {
        get => _startDateTime;

        set => this.SetProperty(ref _startDateTime, value);
    }

    public DateTime? EndDateTime
    {
        get => _endDateTime;

        set => this.SetProperty(ref _endDateTime, value);
    }

    public int? ServingsMaxCount
    {
        get => _servingsMaxCount;

        set => this.SetProperty(ref _servingsMaxCount, value);
    }

    public bool IsUpdated { get => _isUpdated; set => _isUpdated = value; }
}
