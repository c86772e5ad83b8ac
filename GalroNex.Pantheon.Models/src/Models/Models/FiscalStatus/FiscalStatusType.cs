/*
 * Describes one fiscal status option: its id, code and text, whether it is the default for the
 * home or for a foreign country, the extra data fields it requires, and settings that change how
 * the tax number is handled. All members are plain get/set properties; the only logic is ToString,
 * which prints the id and code.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Models.Models.FiscalStatus;

public sealed class FiscalStatusType
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int id;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string code;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string description;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string extendedDataKey;

    /// <summary>
    /// The two default flags are independent; nothing here stops both, or neither, from being true.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isDefaultForCountry;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isDefaultForForeignCountry;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<GalroNex.Pantheon.Models.Models.FiscalStatus.ExtendedDataField> extendedDataFields;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private TaxNumberSetting taxNumberSettingOverrideId;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool skipTaxNumberValidation;

    public int Id
    {
        get
        {
            return id;
        }
        set
        {
            id = value;
        }
    }

    public string Code
    {
        get
        {
            return code;
        }
        set
        {
            code = value;
        }
    }

    public string Description
    {
        get
        {
            return description;
        }
        set
        {
            description = value;
        }
    }

    public string ExtendedDataKey
    {
        get
        {
            return extendedDataKey;
        }
        set
        {
            extendedDataKey = value;
        }
    }

    public bool IsDefaultForCountry
    {
        get
        {
            return isDefaultForCountry;
        }
        set
        {
            isDefaultForCountry = value;
        }
    }

    public bool IsDefaultForForeignCountry
    {
        get
        {
            return isDefaultForForeignCountry;
        }
        set
        {
            isDefaultForForeignCountry = value;
        }
    }

    /// <summary>
    /// Stays null until set, so a caller that enumerates it without a null check will throw.
    /// </summary>
    public List<GalroNex.Pantheon.Models.Models.FiscalStatus.ExtendedDataField> ExtendedDataFields
    {
        get
        {
            return extendedDataFields;
        }
        set
        {
            extendedDataFields = value;
        }
    }

    public TaxNumberSetting TaxNumberSettingOverrideId
    {
        get
        {
            return taxNumberSettingOverrideId;
        }
        set
        {
            taxNumberSettingOverrideId = value;
        }
    }

    public bool SkipTaxNumberValidation
    {
        get
        {
            return skipTaxNumberValidation;
        }
        set
        {
            skipTaxNumberValidation = value;
        }
    }

    /// <summary>
    /// Builds two lines, id then code, each ending in the platform newline; Description and the
    /// other members are left out. For Id 7 and Code "B2B" the result is "ID: 7", newline, "Code:
    /// B2B", newline. A null Code prints as "Code: " because concatenating null adds nothing.
    /// </summary>
    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.AppendLine($"{string.Empty}ID: {Id}");
        stringBuilder.AppendLine("Code: " + Code);
        return stringBuilder.ToString();
    }
}
