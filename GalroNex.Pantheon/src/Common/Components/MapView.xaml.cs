/*
 * Hosts one interchangeable map implementation inside a grid and exposes bindable properties so a
 * page can drive it. Setting MapProvider to a new value removes the current map and builds either
 * a Baidu map or a Google-based map, falling back to an embedded map on Android without Play
 * Services. It then wires the zoom, map-type and camera controls and pushes in any stored centres
 * and search starting point. Most other property handlers forward their new value to the live map
 * and do nothing while no map exists yet. Values set before that moment are kept on the properties
 * and applied when the map is built.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using DryIoc;
using GalroNex.Pantheon.Common.Abstractions;
using GalroNex.Pantheon.Common.Components.Maps;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Maps;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;
namespace GalroNex.Pantheon.Common.Components
{
	public sealed partial class MapView : Grid
	{
		/// <summary>
		/// Active map implementation; null until MapProviderPropertyChanged builds one, and every
		/// forwarding handler checks it before use.
		/// </summary>
		private IMap _currentMap;

		/// <summary>
		/// The map is created only from this property's change handler, so the map appears only
		/// after MapProvider is given a value that triggers it.
		/// </summary>
		public static readonly BindableProperty MapProviderProperty = BindableProperty.Create(nameof(MapProvider), typeof(MapProvider), typeof(MapView), MapProvider.GoogleMaps, BindingMode.OneWay, propertyChanged: MapProviderPropertyChanged);
		public static readonly BindableProperty PinColorProperty = BindableProperty.Create(nameof(PinColor), typeof(Color), typeof(MapView), Color.Black, BindingMode.OneWay);
		public static readonly BindableProperty SelectedPinColorProperty = BindableProperty.Create(nameof(SelectedPinColor), typeof(Color), typeof(MapView), Color.Black, BindingMode.OneWay);
		public static readonly BindableProperty CameraZoomLevelProperty = BindableProperty.Create(nameof(CameraZoomLevel), typeof(int), typeof(MapView), 15, BindingMode.OneWay);
		/// <summary>
		/// TwoWay, so camera moves reported through OnCameraChanged flow back to the binding
		/// source.
		/// </summary>
		public static readonly BindableProperty CameraPositionProperty = BindableProperty.Create(nameof(CameraPosition), typeof(Xamarin.Forms.GoogleMaps.Position), typeof(MapView), default(Xamarin.Forms.GoogleMaps.Position), BindingMode.TwoWay);
		public static readonly BindableProperty PinImagePathProperty = BindableProperty.Create(nameof(PinImagePath), typeof(string), typeof(MapView), "GalroNex.Pantheon.Resources.pin.svg", BindingMode.OneWay);
		public static readonly BindableProperty CentreLocationProperty = BindableProperty.Create(nameof(CentreLocation), typeof(CentreLocation), typeof(MapView), default(CentreLocation), BindingMode.OneWay, null, CentreLocationPropertyChanged);
		public static readonly BindableProperty CentresLocationsProperty = BindableProperty.Create(nameof(CentresLocations), typeof(List<CentreGeoInfo>), typeof(MapView), default(List<CentreGeoInfo>), BindingMode.TwoWay, null, CentresLocationsPropertyChanged);
		public static readonly BindableProperty CentreLocationSelectedFromDistanceProperty = BindableProperty.Create(nameof(CentreLocationSelectedFromDistance), typeof(CentreLocation), typeof(MapView), default(CentreLocation), BindingMode.OneWay, null, ChangeMapViewPort);
		public static readonly BindableProperty CentreSelectedCommandProperty = BindableProperty.Create(nameof(CentreSelectedCommand), typeof(ICommand), typeof(MapView), default(ICommand), BindingMode.OneWay, null, CentreSelectedCommandPropertyChanged);
		public static readonly BindableProperty SearchAgainCommandProperty = BindableProperty.Create(nameof(SearchAgainCommand), typeof(ICommand), typeof(MapView), default(ICommand), BindingMode.OneWay, null, SearchAgainCommandPropertyChanged);
		public static readonly BindableProperty HasSearchAgainProperty = BindableProperty.Create(nameof(HasSearchAgain), typeof(bool), typeof(MapView), false, BindingMode.TwoWay);
		public static readonly BindableProperty IsLoadingProperty = BindableProperty.Create(nameof(IsLoading), typeof(bool), typeof(MapView), false, BindingMode.TwoWay);
		public static readonly BindableProperty UserLocationProperty = BindableProperty.Create(nameof(UserLocation), typeof(CentreLocation), typeof(MapView), default, BindingMode.OneWay, null, UserLocationPropertyChanged);
		public static readonly BindableProperty UserLocationCommandProperty = BindableProperty.Create(nameof(UserLocationCommand), typeof(ICommand), typeof(MapView), null, BindingMode.OneWay);
		public static readonly BindableProperty MapInitializedProperty = BindableProperty.Create(nameof(MapInitialized), typeof(ICommand), typeof(MapView), null, BindingMode.OneWay);
		/// <summary>
		/// OneWayToSource: the control publishes the current map's focus command outward in
		/// InitMapButtons, so a page can bind to it without supplying one.
		/// </summary>
		public static readonly BindableProperty FocusCommandProperty = BindableProperty.Create(nameof(FocusCommand), typeof(ICommand), typeof(MapView), null, BindingMode.OneWayToSource);
		public static readonly BindableProperty SearchStartingPointProperty = BindableProperty.Create(nameof(SearchStartingPoint), typeof(StartingPointDetails), typeof(MapView), null, BindingMode.OneWay, null, SearchStartingPointChanged);
		public static readonly BindableProperty RotateGesturesEnabledProperty = BindableProperty.Create(nameof(RotateGesturesEnabled), typeof(bool), typeof(MapView), true, BindingMode.OneWay);
		public MapView()
		{
			this.InitializeComponent();
		}

		public CentreLocation CentreLocation
		{
			get => (CentreLocation)GetValue(CentreLocationProperty);
			private set => SetValue(CentreLocationProperty, value);
		}

		public CentreLocation UserLocation
		{
			get => (CentreLocation)base.GetValue(UserLocationProperty);
			set => base.SetValue(UserLocationProperty, value);
		}

		public CentreLocation CentreLocationSelectedFromDistance
		{
			get => (CentreLocation)base.GetValue(CentreLocationSelectedFromDistanceProperty);
			set => base.SetValue(CentreLocationSelectedFromDistanceProperty, value);
		}

		public ICommand UserLocationCommand
		{
			get => (ICommand)base.GetValue(UserLocationCommandProperty);
			set => base.SetValue(UserLocationCommandProperty, value);
		}

		public ICommand MapInitialized
		{
			get => (ICommand)base.GetValue(MapInitializedProperty);
			set => base.SetValue(MapInitializedProperty, value);
		}

		public List<CentreGeoInfo> CentresLocations
		{
			get => (List<CentreGeoInfo>)GetValue(CentresLocationsProperty);
			private set => SetValue(CentresLocationsProperty, value);
		}
		
		public ICommand FocusCommand
		{
			get => (ICommand)base.GetValue(FocusCommandProperty);
			set => base.SetValue(FocusCommandProperty, value);
		}
		public MapProvider MapProvider
		{
			get => (MapProvider)GetValue(MapProviderProperty);
			set => SetValue(MapProviderProperty, value);
		}
		public Color PinColor
		{
			get => (Color)GetValue(PinColorProperty);
			set => SetValue(PinColorProperty, value);
		}
		public Color SelectedPinColor
		{
			get => (Color)GetValue(SelectedPinColorProperty);
			set => SetValue(SelectedPinColorProperty, value);
		}
		public int CameraZoomLevel
		{
			get => (int)GetValue(CameraZoomLevelProperty);
			set => SetValue(CameraZoomLevelProperty, value);
		}
		public Xamarin.Forms.GoogleMaps.Position CameraPosition
		{
			get => (Xamarin.Forms.GoogleMaps.Position)GetValue(CameraPositionProperty);
			set => SetValue(CameraPositionProperty, value);
		}
		public bool HasSearchAgain
		{
			get => (bool)GetValue(HasSearchAgainProperty);
			set => SetValue(HasSearchAgainProperty, value);
		}
		public bool IsLoading
		{
			get => (bool)GetValue(IsLoadingProperty);
			set => SetValue(IsLoadingProperty, value);
		}
		public string PinImagePath
		{
			get => (string)GetValue(PinImagePathProperty);
			set => SetValue(PinImagePathProperty, value);
		}
		public ICommand CentreSelectedCommand
		{
			get => (ICommand)GetValue(CentreSelectedCommandProperty);
			set => SetValue(CentreSelectedCommandProperty, value);
		}
		public ICommand SearchAgainCommand
		{
			get => (ICommand)GetValue(SearchAgainCommandProperty);
			set => SetValue(SearchAgainCommandProperty, value);
		}
		public StartingPointDetails SearchStartingPoint
		{
			get => (StartingPointDetails)GetValue(SearchStartingPointProperty);
			private set => SetValue(SearchStartingPointProperty, value);
		}

		public bool RotateGesturesEnabled
		{
			get => (bool) GetValue(RotateGesturesEnabledProperty);
			set => SetValue(RotateGesturesEnabledProperty, value);
		}

		/// <summary>
		/// Rebuilds the map for the new provider, and then replays the stored centres and starting
		/// point onto it. Any exception, including an unsupported provider, is sent to telemetry
		/// instead of being thrown.
		/// </summary>
		private static async void MapProviderPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var map = bindable as MapView;

			try
			{
				// When neither a single centre nor a centre list has been set, nothing is built.
				// The return still runs the finally block, so IsLoading is cleared and
				// MapInitialized still fires.
				if (map?.CentreLocation == null && map?.CentresLocations == null)
				{
					return;
				}

				map.IsLoading = true;

				var mapProviderValue = (MapProvider)newValue;

				map.MapProvider = mapProviderValue;

				// The old map view must leave the grid before AddMap replaces _currentMap, or the
				// previous view would stay on screen.
				map.RemoveMap();

				switch (mapProviderValue)
				{
					// All three Google-style values share one path, which may still yield the
					// embedded map on Android.
					case MapProvider.GoogleMaps:
					case MapProvider.Both:
					case MapProvider.Google:
						map.AddMap(GetMapBasedOnGoogleServicesAvaliability(map));
						break;

					case MapProvider.Baidu:
						map.AddMap(new BaiduMap());
						break;
					default:
						throw new NotSupportedException($"Map provider {mapProviderValue} is not supported");
				}

				// AddMap must run first, because InitMapButtons reads commands from _currentMap.
				map.InitMapButtons();

				// A centre list takes priority, so a single CentreLocation is shown only when no
				// list is set.
				if (map.CentresLocations != null)
				{
					await map._currentMap.SetLocations(map.CentresLocations);
				}
				else if (map.CentreLocation != null)
				{
					await map._currentMap.SetLocation(map.CentreLocation);
				}

				if (map.SearchStartingPoint != null)
				{
					await map._currentMap.SetSearchStartingPoint(map.SearchStartingPoint);

					// The viewport is fitted only after the starting point is on the map, and only
					// here, because SetUpMapViewPort reads SearchStartingPoint without a null
					// check.
					SetUpMapViewPort(map);
				}
			}
			catch (Exception ex)
			{
				using (var scope = AppContainer.Instance.OpenScope())
				{
					scope.Resolve<ITelemetryService>().TrackError(ex);
				}
			}
			finally
			{
				if (map != null)
				{
					// Runs on success, early return and failure alike, so listeners always learn
					// that loading ended.
					map.IsLoading = false;
					map.MapInitialized?.Execute(null);
				}
			}
		}

		/// <summary>
		/// Opens a short-lived container scope to resolve device services. Android without Google
		/// Play Services gets the embedded map. Any other case gets a clustered map seeded with the
		/// current starting point and rotate-gesture setting.
		/// </summary>
		private static IMap GetMapBasedOnGoogleServicesAvaliability(MapView map)
		{
			using (var scope = AppContainer.Instance.OpenScope())
			{
				var deviceInfo = scope.Resolve<IDeviceInfo>();

				if (deviceInfo.Platform == DevicePlatform.Android && !scope.Resolve<IGooglePlayServicesAvailability>().IsAvailable)
				{
					return new EmbeddedMap();
				}

				// Device is iOS or Google Play Services avaliable
				return new ClusteredMap(map.SearchStartingPoint) { UiSettings = { RotateGesturesEnabled = map.RotateGesturesEnabled } };
			}
		}

		/// <summary>
		/// Expects SearchStartingPoint to be non-null. With a centre chosen by distance, the view
		/// frames the starting point together with that centre. Otherwise it uses the search
		/// result's own viewport bounds.
		/// </summary>
		private static void SetUpMapViewPort(MapView map)
		{
			if (map.CentreLocationSelectedFromDistance != null)
			{
				SetUpViewPortToSelectedLocation(map, map.SearchStartingPoint, map.CentreLocationSelectedFromDistance);
			}
			else
			{
				SetUpViewPort(map, map.SearchStartingPoint.Geometry.Viewport);
			}
		}

		private static void SetUpViewPort(MapView map, Viewport viewport)
		{
			// Arguments are northeast latitude and longitude, then southwest latitude and
			// longitude, and null because no centre is highlighted.
			map._currentMap.SetUpViewPortToLocation(
				viewport.Northeast.Lat,
				viewport.Northeast.Lng,
				viewport.Southwest.Lat,
				viewport.Southwest.Lng,
				null);
		}

		/// <summary>
		/// Frames the view between the search starting point and the chosen centre, passing the
		/// centre number so the map can single it out.
		/// </summary>
		private static void SetUpViewPortToSelectedLocation(MapView map, StartingPointDetails searchStartingPoint, CentreLocation centreLocationFromSelectedDistance)
		{
			var startingPoint = searchStartingPoint.Geometry.Location;

			// Missing centre coordinates become 0.0; for example, Latitude null and Longitude 2.5
			// are passed as (0.0, 2.5).
			map._currentMap.SetUpViewPortToLocation(startingPoint.Lat, startingPoint.Lng, centreLocationFromSelectedDistance.Latitude ?? 0.0, centreLocationFromSelectedDistance.Longitude ?? 0.0, centreLocationFromSelectedDistance.CentreNumber);
		}

		/// <summary>
		/// Stores the new centre and, if a map already exists, shows it at once. The SetLocation
		/// task is not awaited, so the handler returns before it completes. Without a map the value
		/// waits for MapProviderPropertyChanged.
		/// </summary>
		private static void CentreLocationPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var map = (MapView)bindable;
			var location = (CentreLocation)newValue;

			map.CentreLocation = location;

			if (location != null && map._currentMap != null)
			{
				map._currentMap.SetLocation(location);
			}
		}

		private static void UserLocationPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			// A null value or missing map is ignored, so clearing UserLocation leaves the map's
			// previous user location in place.
			if (!(bindable is MapView map) || !(newValue is CentreLocation centreLocation) || map._currentMap == null)
			{
				return;
			}

			map._currentMap.UserLocation = centreLocation;
		}

		/// <summary>
		/// Runs when a centre is picked by distance and re-fits the visible area to the starting
		/// point and that centre.
		/// </summary>
		private static void ChangeMapViewPort(BindableObject bindable, object oldValue, object newValue)
		{
			if (!(bindable is MapView map) || !(newValue is CentreLocation centreLocation) || map._currentMap == null)
			{
				return;
			}

			SetUpViewPortToSelectedLocation(map, map.SearchStartingPoint, centreLocation);
		}

		private static void SearchStartingPointChanged(BindableObject bindable, object oldValue, object newValue)
		{
			if (!(bindable is MapView map) || !(newValue is StartingPointDetails) || map._currentMap == null)
			{
				return;
			}

			// Reads the property rather than newValue; both hold the same object once the change
			// callback runs.
			map._currentMap.SetSearchStartingPoint(map.SearchStartingPoint);
		}

		/// <summary>
		/// Handles the case where the map exists before the command arrives. The opposite order is
		/// covered by InitMapButtons copying CentreSelectedCommand onto a new map.
		/// </summary>
		private static void CentreSelectedCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			if (!(bindable is MapView map) || !(newValue is ICommand command) || map._currentMap == null)
			{
				return;
			}

			map._currentMap.CentreSelectedCommand = command;
		}

		/// <summary>
		/// Mirrors CentreLocationPropertyChanged for a list of centres. SetLocations is started
		/// without awaiting, and a list set before the map exists is applied during the provider
		/// rebuild.
		/// </summary>
		private static void CentresLocationsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var map = (MapView)bindable;
			var location = (List<CentreGeoInfo>)newValue;

			map.CentresLocations = location;

			if (location != null && map._currentMap != null)
			{
				map._currentMap.SetLocations(location);
			}
		}

		private static void SearchAgainCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			if (!(bindable is MapView map) || !(newValue is ICommand command) || map._currentMap == null)
			{
				return;
			}

			map.SearchAgainCommand = command;
		}

		/// <summary>
		/// Pin colours are copied once here, when the map is added. The view starts hidden, sits in
		/// row 0 across two columns, and is appended last to contentGrid's children.
		/// </summary>
		private void AddMap(IMap map)
		{
			_currentMap = map;
			_currentMap.PinColor = PinColor;
			_currentMap.SelectedPinColor = SelectedPinColor;
			_currentMap.View.IsVisible = false;

			Grid.SetRow(_currentMap.View, 0);
			Grid.SetColumnSpan(_currentMap.View, 2);

			contentGrid.Children.Add(_currentMap.View);
		}

		/// <summary>
		/// Safe to call when no map exists. It detaches the view from the grid and drops the
		/// reference so handlers treat the control as map-less.
		/// </summary>
		private void RemoveMap()
		{
			if (_currentMap == null)
			{
				return;
			}

			contentGrid.Children.Remove(_currentMap.View);

			_currentMap = null;
		}

		/// <summary>
		/// Requires _currentMap to be set by AddMap. It binds the zoom and map-type controls to the
		/// map's commands and subscribes to camera changes. It also exposes the focus command and
		/// adds triggers that switch the map-type icon and label.
		/// </summary>
		public void InitMapButtons()
		{
			btnZoomIn.Command = _currentMap.ZoomInCommand;
			btnZoomOut.Command = _currentMap.ZoomOutCommand;

			// The map view was just appended to the grid, which would draw it over the controls,
			// so the buttons are raised back on top.
			contentGrid.RaiseChild(buttonsLayout);
			contentGrid.RaiseChild(btnSearchAgain);

			btnZoomIn.IsEnabled = true;
			btnZoomOut.IsEnabled = true;

			btnMapType.GestureRecognizers.Add(new TapGestureRecognizer
			{
				Command = _currentMap.SwitchModeCommand
			});

			btnMapType.IsEnabled = true;

			_currentMap.CameraChangedCommand = new Command<Xamarin.Forms.GoogleMaps.Position>(OnCameraChanged);

			FocusCommand = _currentMap.FocusCommand;

			_currentMap.CentreSelectedCommand = CentreSelectedCommand;

			// Applied by the trigger below: while the map is in satellite mode the icon shows the
			// street-mode image.
			var satelliteMode = new Setter
			{
				Property = Image.SourceProperty,
				Value = new FileImageSource()
				{
					File = "street_mode.png"
				}
			};

			// Fires when the map's MapViewType equals Satellite, and swaps imgMapType's source to
			// the setter above.
			var satelliteDataTrigger = new DataTrigger(typeof(Image))
			{
				Value = MapViewType.Satellite,
				Binding = new Binding()
				{
					Source = _currentMap,
					Path = nameof(_currentMap.MapViewType)
				}
			};

			satelliteDataTrigger.Setters.Add(satelliteMode);

			imgMapType.Triggers.Add(satelliteDataTrigger);

			// Label text comes from the translator at wiring time, using the street key.
			var streetLabel = new Setter()
			{
				Property = Label.TextProperty,
				Value = Translator.Instance["CENTRE_DETAILS.MAP_PAGE.STREET"]
			};

			var streetDataTrigger = new DataTrigger(typeof(Label))
			{
				Value = MapViewType.Satellite,
				Binding = new Binding()
				{
					Source = _currentMap.View,
					Path = nameof(_currentMap.MapViewType)
				}
			};

			streetDataTrigger.Setters.Add(streetLabel);

			lblMapType.Triggers.Add(streetDataTrigger);
		}

		/// <summary>
		/// Enables the search-again button only when HasSearchAgain is true, then publishes the new
		/// centre through the two-way CameraPosition binding.
		/// </summary>
		private void OnCameraChanged(Xamarin.Forms.GoogleMaps.Position position)
		{
			btnSearchAgain.IsEnabled = HasSearchAgain;

			CameraPosition = position;
		}

		private void SearchAgainTapped(object sender, EventArgs e)
		{
			// Does nothing when no command is bound.
			SearchAgainCommand?.Execute(null);
		}
	}
}
