/*
 * Describes a language by culture name, English, native and display names, numeric LCID, text
 * direction and an id, all as plain settable properties. A static Default slot holds one shared
 * Language for the whole process.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Common;

/// <summary>
/// Represents a language supported by the application
/// </summary>
public sealed class Language
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string cultureName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string englishName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string nativeName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string displayName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int lcid;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isRtl;

    /// <summary>
    /// Static, so it is shared by every instance and every thread; it is null until some code
    /// assigns Default, and this class never sets it.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static Language defaultLanguage;

    /// <summary>
    /// Id is a string kept apart from the integer Lcid; nothing here ties one to the other or to
    /// CultureName.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string id;

    public string CultureName
    {
        get
        {
            return cultureName;
        }
        set
        {
            cultureName = value;
        }
    }

    public string EnglishName
    {
        get
        {
            return englishName;
        }
        set
        {
            englishName = value;
        }
    }

    public string NativeName
    {
        get
        {
            return nativeName;
        }
        set
        {
            nativeName = value;
        }
    }

    public string DisplayName
    {
        get
        {
            return displayName;
        }
        set
        {
            displayName = value;
        }
    }

    public int Lcid
    {
        get
        {
            return lcid;
        }
        set
        {
            lcid = value;
        }
    }

    public bool IsRtl
    {
        get
        {
            return isRtl;
        }
        set
        {
            isRtl = value;
        }
    }

    /// <summary>
    /// The setter stores the reference without copying, so later edits to the assigned instance are
    /// seen through Default; no locking guards concurrent reads and writes.
    /// </summary>
    public static Language Default
    {
        get
        {
            return defaultLanguage;
        }
        set
        {
            defaultLanguage = value;
        }
    }

    public string Id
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
}
