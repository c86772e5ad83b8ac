using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Common.Abstractions;
using GalroNex.Pantheon.Models.Models.Centres;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;

namespace GalroNex.Pantheon.Common.Components.Maps
{
    /// <summary>
    /// The Google map of centres: it holds the centre pins, the selected centre, the search starting
    /// point and the camera (position and zoom level), and reports camera moves and pin taps through
    /// the commands its MapView assigns.
    /// </summary>
    public class ClusteredMap : Map, IMap
    {
        private const int MinZoomLevel = 2;
        private const int MaxZoomLevel = 21;

        private MapViewType _mapViewType = MapViewType.Street;

        public ClusteredMap(StartingPointDetails searchStartingPoint)
        {
            SearchStartingPoint = searchStartingPoint;

            ZoomInCommand = new AsyncCommand(() => ZoomAsync(1));
            ZoomOutCommand = new AsyncCommand(() => ZoomAsync(-1));
            SwitchModeCommand = new Command(() => MapViewType = MapViewType == MapViewType.Street ? MapViewType.Satellite : MapViewType.Street);
            FocusCommand = new Command(Focus);
        }

        public View View => this;

        public IAsyncCommand ZoomInCommand { get; }

        public IAsyncCommand ZoomOutCommand { get; }

        public ICommand SwitchModeCommand { get; }

        public ICommand FocusCommand { get; }

        public ICommand CentreSelectedCommand { get; set; }

        public ICommand CameraChangedCommand { get; set; }

        public MapViewType MapViewType
        {
            get => _mapViewType;
            private set
            {
                _mapViewType = value;
                OnPropertyChanged();
            }
        }

        public Color PinColor { get; set; }

        public Color SelectedPinColor { get; set; }

        public CentreLocation UserLocation { get; set; }

        public StartingPointDetails SearchStartingPoint { get; private set; }

        /// <summary>
        /// The centres shown as pins.
        /// </summary>
        public IReadOnlyList<CentreGeoInfo> Locations { get; private set; } = new List<CentreGeoInfo>();

        /// <summary>
        /// The single centre shown, when the map shows one.
        /// </summary>
        public CentreLocation Location { get; private set; }

        public string SelectedCentreNumber { get; private set; }

        public Position CameraPosition { get; private set; }

        public int ZoomLevel { get; private set; } = 15;

        public Task SetLocation(CentreLocation newLocation)
        {
            Location = newLocation;

            if (newLocation?.Latitude != null && newLocation.Longitude != null)
            {
                MoveCamera(new Position(newLocation.Latitude.Value, newLocation.Longitude.Value));
            }

            return Task.CompletedTask;
        }

        public Task SetLocations(IEnumerable<CentreGeoInfo> newLocations)
        {
            Locations = newLocations?.ToList() ?? new List<CentreGeoInfo>();

            return Task.CompletedTask;
        }

        public Task SetUpViewPortToLocation(double northeastPositionLat, double northeastPositionLng, double southwestPositionLat,
            double southwestPositionLng, int? centreNumber = null)
        {
            if (centreNumber.HasValue)
            {
                SelectedCentreNumber = centreNumber.Value.ToString();
            }

            MoveCamera(new Position((northeastPositionLat + southwestPositionLat) / 2, (northeastPositionLng + southwestPositionLng) / 2));

            return Task.CompletedTask;
        }

        public Task SetSearchStartingPoint(StartingPointDetails searchStartingPoint)
        {
            SearchStartingPoint = searchStartingPoint;

            var location = searchStartingPoint?.Geometry?.Location;
            if (location != null)
            {
                MoveCamera(new Position(location.Lat, location.Lng));
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// A tap on a centre's pin: selects it and runs CentreSelectedCommand with its number.
        /// </summary>
        public void SendClusterItemClicked(string centreNumber, Position position)
        {
            SelectedCentreNumber = centreNumber;
            MoveCamera(position);

            if (CentreSelectedCommand?.CanExecute(centreNumber) == true)
            {
                CentreSelectedCommand.Execute(centreNumber);
            }
        }

        private Task ZoomAsync(int step)
        {
            ZoomLevel = Math.Min(Math.Max(ZoomLevel + step, MinZoomLevel), MaxZoomLevel);
            MoveCamera(CameraPosition);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Brings the selected centre, or else the first centre shown, into the middle.
        /// </summary>
        private void Focus()
        {
            var centre = Locations.FirstOrDefault(l => l.CentreNumber == SelectedCentreNumber) ?? Locations.FirstOrDefault();
            if (centre != null)
            {
                MoveCamera(new Position(centre.Latitude, centre.Longitude));
            }
            else if (Location?.Latitude != null && Location.Longitude != null)
            {
                MoveCamera(new Position(Location.Latitude.Value, Location.Longitude.Value));
            }
        }

        private void MoveCamera(Position position)
        {
            CameraPosition = position;
            CameraChangedCommand?.Execute(position);
        }
    }
}
