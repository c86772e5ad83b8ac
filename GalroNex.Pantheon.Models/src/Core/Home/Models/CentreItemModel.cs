/*
 * Represents one centre in a list and derives from the Xamarin Community Toolkit's
 * ObservableObject, which supplies INotifyPropertyChanged. Only IsFavourite raises
 * PropertyChanged, through SetProperty. Every other property just writes its backing field, so a
 * bound view shows those values when it first reads them but does not notice later assignments. To
 * show such a change, the item has to be re-read or replaced, while toggling IsFavourite updates
 * in place.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Xamarin.CommunityToolkit.ObjectModel;

using GalroNex.Pantheon.Core.Domain.Models.Booking;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.Home.Models;

public class CentreItemModel : ObservableObject
{
    /// <summary>
    /// This field has no DebuggerBrowsable attribute, unlike the others, so debuggers list it next
    /// to the IsFavourite property.
    /// </summary>
    private bool _IsFavourite;
    /// <summary>
    /// Hides this backing field from debugger views and leaves the CentreNumber property visible;
    /// each attributed field below works the same way.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _CentreNumber;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Image;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _BrandLogo;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Name;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsHomeLocation;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsComingSoon;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Address _Address;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Price _Price;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsProvisional;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsAvailable;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Distance _Distance;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _ShowFavourite;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private CentreLocation _Location;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Brand;

    /// <summary>
    /// A plain setter: assigning raises no event, so a view already bound to this item keeps
    /// showing the old number.
    /// </summary>
    public int CentreNumber
    {
        set
        {
            _CentreNumber = value;
        }
        get
        {
            return _CentreNumber;
        }
    }

    public string Image
    {
        set
        {
            _Image = value;
        }
        get
        {
            return _Image;
        }
    }

    public string BrandLogo
    {
        set
        {
            _BrandLogo = value;
        }
        get
        {
            return _BrandLogo;
        }
    }

    public string Name
    {
        set
        {
            _Name = value;
        }
        get
        {
            return _Name;
        }
    }

    /// <summary>
    /// IsHomeLocation, IsComingSoon, IsProvisional and IsAvailable are separate fields, and nothing
    /// here stops combinations such as coming soon and available both being true.
    /// </summary>
    public bool IsHomeLocation
    {
        set
        {
            _IsHomeLocation = value;
        }
        get
        {
            return _IsHomeLocation;
        }
    }

    public bool IsComingSoon
    {
        set
        {
            _IsComingSoon = value;
        }
        get
        {
            return _IsComingSoon;
        }
    }

    public Address Address
    {
        set
        {
            _Address = value;
        }
        get
        {
            return _Address;
        }
    }

    public Price Price
    {
        set
        {
            _Price = value;
        }
        get
        {
            return _Price;
        }
    }

    public bool IsProvisional
    {
        set
        {
            _IsProvisional = value;
        }
        get
        {
            return _IsProvisional;
        }
    }

    public bool IsAvailable
    {
        set
        {
            _IsAvailable = value;
        }
        get
        {
            return _IsAvailable;
        }
    }

    public Distance Distance
    {
        set
        {
            _Distance = value;
        }
        get
        {
            return _Distance;
        }
    }

    /// <summary>
    /// Independent of IsFavourite: setting one never changes the other, and only IsFavourite raises
    /// an event.
    /// </summary>
    public bool ShowFavourite
    {
        set
        {
            _ShowFavourite = value;
        }
        get
        {
            return _ShowFavourite;
        }
    }

    public CentreLocation Location
    {
        set
        {
            _Location = value;
        }
        get
        {
            return _Location;
        }
    }

    public string Brand
    {
        set
        {
            _Brand = value;
        }
        get
        {
            return _Brand;
        }
    }

    /// <summary>
    /// The only property that notifies listeners, so a view bound to it updates when the favourite
    /// state changes.
    /// </summary>
    public bool IsFavourite
    {
        get
        {
            return _IsFavourite;
        }
        set
        {
            // SetProperty compares the new value with _IsFavourite using the default equality
            // comparer. Only when they differ does it store the value and raise PropertyChanged,
            // with the name IsFavourite taken from the caller member name. So setting true twice
            // raises one event, and setting an unchanged value raises none.
            SetProperty(ref _IsFavourite, value);
        }
    }
}
