/*
 * Connects a Xamarin.Forms clustered map element to the Android Maps utility clustering library.
 * When a non-null element is attached, the renderer gives it three delegates: add one pin, add a
 * list and recluster, and update a pin's icon and selection. All three use _clusterManager, which
 * is only created in OnMapReady, so the element must not call them before the native map is ready.
 * Cluster and item clicks come back through this renderer and are passed to the element as Forms
 * Positions. Cleanup removes the delegates and listeners when the element is detached or the
 * renderer is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Gms.Maps.Utils.Clustering;
using Android.Gms.Maps.Utils.Clustering.Algorithm;
using Android.Gms.Maps.Utils.Clustering.View;
using GalroNex.Pantheon.Droid.Renderers.Controls.ClusteredGoogleMaps;
using Java.Lang;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.GoogleMaps.Android;
using Xamarin.Forms.GoogleMaps.Android.Factories;
using Xamarin.Forms.Platform.Android;
using CustomClusteredMap = GalroNex.Pantheon.Common.Components.Maps.ClusteredMap;

namespace GalroNex.Pantheon.Droid.Renderers
{
    public class ClusteredMapRenderer : MapRenderer, ClusterManager.IOnClusterClickListener, ClusterManager.IOnClusterItemClickListener
    {
        /// <summary>
        /// Sets how far apart items can be and still be merged into one cluster; larger values
        /// group more distant pins together.
        /// </summary>
        private const int MAX_DISTANCE_FOR_CLUSTERED_ITEMS = 40;
    
        /// <summary>
        /// This is null until OnMapReady runs.
        /// </summary>
        private ExtendedClusterManager _clusterManager;
        private GoogleMap _map;
        private readonly Context _currentContext;
        private readonly DefaultBitmapDescriptorFactory _bitmapDescriptorFactory;
        /// <summary>
        /// The cast yields null when no element is attached, which is why the click handlers check
        /// it.
        /// </summary>
        private CustomClusteredMap ClusteredMap => (CustomClusteredMap)Map;
    
        // Required constructor for platform renderer
        public ClusteredMapRenderer(Context context) : base(context)
        {
            _currentContext = context;
            _bitmapDescriptorFactory = DefaultBitmapDescriptorFactory.Instance;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Map> e)
        {
            base.OnElementChanged(e);
        
            if (Map != null)
            {
                // Setup callbacks
                ClusteredMap.OnCluster = AddItem;
                ClusteredMap.OnClusterList = AddItems;
                ClusteredMap.OnUpdatePin = UpdatePin;
            }
            else if (e.NewElement == null)
            {
                // The old element is passed in explicitly because ClusteredMap is already null in
                // this branch.
                if (e.OldElement is CustomClusteredMap oldClusteredMap)
                {
                    Cleanup(oldClusteredMap);
                }
            }
        }
    
        protected override void OnMapReady(GoogleMap nativeMap, global::Xamarin.Forms.GoogleMaps.Map map)
        {
            base.OnMapReady(nativeMap, map);

            // The native map is kept so Cleanup can remove the camera-idle listener later.
            _map = nativeMap;

            // Create and setup ClusterManager
            _clusterManager = new ExtendedClusterManager(_currentContext, _map, ClusteredMap);
        
            var renderer = new ClusterRenderer(_currentContext, Element as CustomClusteredMap, (GoogleMap)nativeMap, _clusterManager);
        
            _clusterManager.Renderer = renderer;
            _clusterManager.Algorithm = new NonHierarchicalDistanceBasedAlgorithm { MaxDistanceBetweenClusteredItems = MAX_DISTANCE_FOR_CLUSTERED_ITEMS };
            _clusterManager.SetOnClusterClickListener(this);
            _clusterManager.SetOnClusterItemClickListener(this);

            // Sending camera-idle events to the cluster manager lets it recompute clusters after
            // each pan or zoom.
            _map.SetOnCameraIdleListener(_clusterManager);
        }
    
        /// <summary>
        /// The cluster's native LatLng is converted to a Forms Position for the element. Returning
        /// true marks the click as handled, so the map's default click behaviour does not run.
        /// </summary>
        public bool OnClusterClick(ICluster p0)
        {
            if (ClusteredMap != null)
            {
                var point = new Position(p0.Position.Latitude, p0.Position.Longitude);
                ClusteredMap.SendClusterClicked(point);
            }
    
            return true;
        }

        public bool OnClusterItemClick(Java.Lang.Object p0)
        {
            if (ClusteredMap != null)
            {
                // The item is used as a ClusteredMarker, the type that AddItem and AddItems put
                // into the manager.
                var pinItem = p0 as ClusteredMarker;
                ClusteredMap.SendClusterItemClicked(pinItem.Id, new Position(pinItem.Position.Latitude, pinItem.Position.Longitude));
            }

            return true;
        }
    
        private void AddItem(Pin pin)
        {
            // No Cluster() call follows, so a single pin only appears at the next recluster, such
            // as after the camera stops.
            var pinItem = new ClusteredMarker(pin) { Icon = _bitmapDescriptorFactory.ToNative(pin.Icon) };
            _clusterManager.AddItem(pinItem);
        }

        private void AddItems(IList<Pin> pins, Pin selectedPin)
        {
            var pinItems = new List<ClusteredMarker>();

            foreach (var pin in pins)
            {
                var pinMarker = new ClusteredMarker(pin) { Icon = _bitmapDescriptorFactory.ToNative(pin.Icon) };
                pinItems.Add(pinMarker);
            }

            // All markers are added first and then clustered once, so a list of 50 pins causes one
            // recluster instead of 50. selectedPin is not read.
            _clusterManager.AddItems(pinItems);
            _clusterManager.Cluster();
        }

        private void UpdatePin(Pin pin, bool isSelected = true)
        {
            // This is a linear scan that matches the marker Id against pin.Tag as a string. If no
            // item matches, the update is silently skipped.
            var item = _clusterManager.Algorithm.Items.Cast<ClusteredMarker>().FirstOrDefault(i => i.Id == pin.Tag.ToString());

            if (item is null)
                return;

            var renderer = _clusterManager.Renderer as ClusterRenderer;
            item.Icon = _bitmapDescriptorFactory.ToNative(pin.Icon);
            item.IsSelected = isSelected;
            // The updated item goes to the renderer for redrawing. No recluster is triggered here.
            renderer.SetUpdateMarker(item);
        }

        private void Cleanup(CustomClusteredMap map)
        {
            // Null the map callbacks but only if we were given the ref to the map. Another instance of this renderer could have been created 
            // and created its own callbacks so we would just be nulling the new renderer for the same map and not allowing it to function.
            if (map != null)
            {
                map.OnCluster = null;
                map.OnClusterList = null;
                map.OnUpdatePin = null;
            }

            if (_clusterManager != null)
            {
                // Unregistering the listeners stops the manager from calling back into this
                // renderer after it is detached.
                _clusterManager.SetOnClusterClickListener(null);
                _clusterManager.SetOnClusterItemClickListener(null);
            }

            if (_map != null)
            {
                _map.SetOnCameraIdleListener(null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Cleanup uses the element that is currently attached.
                Cleanup(ClusteredMap);
            }

            base.Dispose(disposing);
        }
    }
}
