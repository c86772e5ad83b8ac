using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Models.Models.Centres;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Abstractions
{
    /// <summary>
    /// Contract for a map that shows centres. The zoom commands can be awaited, but mode switching
    /// and focusing use plain commands that cannot. The caller assigns the selection and
    /// camera-change handlers.
    /// </summary>
    public interface IMap
    {
        /// <summary>
        /// Returns a View object containing the map.
        /// </summary>
        View View { get; }

        /// <summary>
        /// The Zoom In Command
        /// </summary>
        IAsyncCommand ZoomInCommand { get; }

        /// <summary>
        /// The zoom out command.
        /// </summary>
        IAsyncCommand ZoomOutCommand { get; }

        /// <summary>
        /// The switch map mode command.
        /// </summary>
        ICommand SwitchModeCommand { get; }

        /// <summary>
        /// The focus map command.
        /// </summary>
        ICommand FocusCommand { get; }

        /// <summary>
        /// A command to fire when the map is tapped.
        /// </summary>
        ICommand CentreSelectedCommand { get; set; }

        /// <summary>
        /// Command fires on camera change
        /// <para>
        /// <see cref="true" /> - on starting camera change
        /// <see cref="false" /> - on finishing camera change
        /// </para>
        /// </summary>
        ICommand CameraChangedCommand { get; set; }

        MapViewType MapViewType { get; }

        /// <summary>
        /// Adds a location to the map.
        /// <para>To clear the previous location information call this method with null.</para>
        /// </summary>
        Task SetLocation(CentreLocation newLocation);

        /// <summary>
        /// Sets the locations on the map.
        /// </summary>
        Task SetLocations(IEnumerable<CentreGeoInfo> newLocations);

        /// <summary>
        /// Bounds are given as the northeast and southwest corners in latitude and longitude.
        /// centreNumber may be left null.
        /// </summary>
        Task SetUpViewPortToLocation(double northeastPositionLat,
                                     double northeastPositionLng,
                                     double southwestPositionLat,
                                     double southwestPositionLng,
                                     int? centreNumber = null);

        /// <summary>
        /// Colours the default marker pins.
        /// </summary>
        Color PinColor { get; set; }
            
        CentreLocation UserLocation { get; set; }

        /// <summary>
        /// Get and Sets the current selected star pin colour.
        /// </summary>
        Color SelectedPinColor { get; set; }

        Task SetSearchStartingPoint(StartingPointDetails searchStartingPoint);
    }
}
