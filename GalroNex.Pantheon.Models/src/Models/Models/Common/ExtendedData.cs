/*
 * Holds one extra data field as shown and edited in a form: its keys, name, value, options for a
 * picker, and flags for tooltip, mandatory and VAT-related optionality. It derives from
 * ObservableObject, but only Key and TooltipKey raise change notifications; every other property
 * writes its field directly.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Common;

public sealed class ExtendedData : ObservableObject
{
    private string key;

    private string tooltipKey;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string fieldName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isOptionalWithVat;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string fieldValue;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private GalroNex.Pantheon.Models.Validation.Validatable<string> validatableValue;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<GalroNex.Pantheon.Models.Models.FiscalStatus.ExtendedDataFieldOption> fieldOptions;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isPicker;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isTooltipVisible;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isMandatory;

    public string Key
    {
        get
        {
            return key;
        }
        set
        {
            // SetProperty stores the value and raises PropertyChanged only when it differs from
            // the current one, so setting the same key again notifies no one.
            SetProperty(ref key, value, string.Empty);
        }
    }

    public string TooltipKey
    {
        get
        {
            return tooltipKey;
        }
        set
        {
            SetProperty(ref tooltipKey, value, string.Empty);
        }
    }

    public string FieldName
    {
        get
        {
            return fieldName;
        }
        set
        {
            // Unlike Key and TooltipKey, this setter and all the ones after it raise no
            // PropertyChanged, so a bound view will not refresh when these values change after
            // binding.
            fieldName = value;
        }
    }

    public bool IsOptionalWithVat
    {
        get
        {
            return isOptionalWithVat;
        }
        set
        {
            isOptionalWithVat = value;
        }
    }

    public string Value
    {
        get
        {
            return fieldValue;
        }
        set
        {
            // Value and ValidatableValue are separate fields; assigning one leaves the other
            // unchanged, so code reading both must keep them in step itself.
            fieldValue = value;
        }
    }

    public GalroNex.Pantheon.Models.Validation.Validatable<string> ValidatableValue
    {
        get
        {
            return validatableValue;
        }
        set
        {
            validatableValue = value;
        }
    }

    public List<GalroNex.Pantheon.Models.Models.FiscalStatus.ExtendedDataFieldOption> FieldOptions
    {
        get
        {
            return fieldOptions;
        }
        set
        {
            // The list is stored by reference, not copied, so later changes to the caller's list
            // are visible here; it stays null until assigned.
            fieldOptions = value;
        }
    }

    public bool IsPicker
    {
        get
        {
            return isPicker;
        }
        set
        {
            isPicker = value;
        }
    }

    public bool IsTooltipVisible
    {
        get
        {
            return isTooltipVisible;
        }
        set
        {
            isTooltipVisible = value;
        }
    }

    public bool IsMandatory
    {
        get
        {
            return isMandatory;
        }
        set
        {
            isMandatory = value;
        }
    }
}
