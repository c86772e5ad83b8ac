/*
 * Exposes the Java KML layer to managed code. The constructors build the Java object from a map, a
 * resource id or a stream, a context and, optionally, overlay managers and an image cache. The
 * properties and AddLayerToMap forward to Java methods through the static _members table. Each
 * Java method also has a cached delegate and a static n_ callback, named in its Register
 * attribute, so Java calls can reach a managed override. Every constructor follows one order: skip
 * if a peer already exists, marshal the arguments, start creation, take the handle, finish
 * creation, then release temporaries and keep the arguments alive.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Google.Maps.Android.Collections;

namespace Android.Gms.Maps.Utils.Data.Kml
{
    [Register("com/google/maps/android/data/kml/KmlLayer", DoNotGenerateAcw=true)]
    public class KmlLayer : Layer
    {
        /// <summary>
        /// Returns the JNI handle of the Java class resolved by _members; the new modifier hides
        /// the Layer member, so code in this type gets the KmlLayer class rather than its parent.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the runtime this class's member table, so calls made through base-class code
        /// resolve method IDs against the KmlLayer Java class rather than the Layer one.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType both read _members, so they stay consistent with
        /// JniPeerMembers; overriding them keeps the Layer values from being reported for a
        /// KmlLayer.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object instead of creating one; transfer states whether this
        /// wrapper takes ownership of javaReference or only borrows it.
        /// </summary>
        protected KmlLayer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Delegate for the Java-to-managed getContainers callback; null until
        /// GetGetContainersHandler first runs, then reused on every later request.
        /// </summary>
        private static Delegate? cb_getContainers;
#pragma warning disable 0169
        /// <summary>
        /// Named as the connector in the Register attribute on Containers; the runtime calls it
        /// when binding a managed subclass that overrides Containers, so Java calls to
        /// getContainers are routed to n_GetContainers.
        /// </summary>
        static Delegate GetGetContainersHandler ()
        {
            if (cb_getContainers == null)
                cb_getContainers = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContainers);
            return cb_getContainers;
        }

        /// <summary>
        /// Entry point from Java: finds the managed wrapper for native__this without taking the
        /// caller's reference, reads Containers so a managed override runs, and returns the result
        /// as a new local reference for Java.
        /// </summary>
        static IntPtr n_GetContainers (IntPtr jnienv, IntPtr native__this)
        {
            KmlLayer __this = global::Java.Lang.Object.GetObject<KmlLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Containers);
        }
#pragma warning restore 0169

        public override unsafe global::Java.Lang.IIterable Containers {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlLayer']/method[@name='getContainers' and count(parameter)=0]"
            [Register ("getContainers", "()Ljava/lang/Iterable;", "GetGetContainersHandler")]
            get {
                // Lookup key of name plus JNI signature; it must match the Java method exactly or
                // the method lookup fails at run time.
                const string __id = "getContainers.()Ljava/lang/Iterable;";
                // Virtual invocation, so a Java subclass override of getContainers is honoured;
                // null means no arguments.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // TransferLocalRef hands the returned local reference to the wrapper, which then
                // releases it; borrowing it instead would leave one local reference behind per
                // call.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Same caching scheme as cb_getContainers, for getGroundOverlays.
        /// </summary>
        private static Delegate? cb_getGroundOverlays;
#pragma warning disable 0169
        static Delegate GetGetGroundOverlaysHandler ()
        {
            if (cb_getGroundOverlays == null)
                cb_getGroundOverlays = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGroundOverlays);
            return cb_getGroundOverlays;
        }

        /// <summary>
        /// Mirrors n_GetContainers for ground overlays: borrow native__this, read the possibly
        /// overridden property, return a fresh local reference.
        /// </summary>
        static IntPtr n_GetGroundOverlays (IntPtr jnienv, IntPtr native__this)
        {
            KmlLayer __this = global::Java.Lang.Object.GetObject<KmlLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GroundOverlays);
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java getGroundOverlays and wraps the returned Iterable, taking ownership of its
        /// local reference just as Containers does.
        /// </summary>
        public override unsafe global::Java.Lang.IIterable GroundOverlays {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlLayer']/method[@name='getGroundOverlays' and count(parameter)=0]"
            [Register ("getGroundOverlays", "()Ljava/lang/Iterable;", "GetGetGroundOverlaysHandler")]
            get {
                const string __id = "getGroundOverlays.()Ljava/lang/Iterable;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Cached delegate for hasContainers, whose callback returns a JNI boolean rather than an
        /// object reference.
        /// </summary>
        private static Delegate? cb_hasContainers;
#pragma warning disable 0169
        static Delegate GetHasContainersHandler ()
        {
            if (cb_hasContainers == null)
                cb_hasContainers = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasContainers);
            return cb_hasContainers;
        }

        /// <summary>
        /// Returns a plain bool, so unlike the object-returning callbacks there is no local
        /// reference to create for Java.
        /// </summary>
        static bool n_HasContainers (IntPtr jnienv, IntPtr native__this)
        {
            KmlLayer __this = global::Java.Lang.Object.GetObject<KmlLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.HasContainers;
        }
#pragma warning restore 0169

        /// <summary>
        /// InvokeVirtualBooleanMethod yields the Java boolean directly; no handle is involved, so
        /// nothing needs transferring or releasing.
        /// </summary>
        public override unsafe bool HasContainers {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlLayer']/method[@name='hasContainers' and count(parameter)=0]"
            [Register ("hasContainers", "()Z", "GetHasContainersHandler")]
            get {
                const string __id = "hasContainers.()Z";
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }
        }

        /// <summary>
        /// Cached delegate for hasPlacemarks, created on the first handler request.
        /// </summary>
        private static Delegate? cb_hasPlacemarks;
#pragma warning disable 0169
        static Delegate GetHasPlacemarksHandler ()
        {
            if (cb_hasPlacemarks == null)
                cb_hasPlacemarks = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasPlacemarks);
            return cb_hasPlacemarks;
        }

        static bool n_HasPlacemarks (IntPtr jnienv, IntPtr native__this)
        {
            KmlLayer __this = global::Java.Lang.Object.GetObject<KmlLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.HasPlacemarks;
        }
#pragma warning restore 0169

        /// <summary>
        /// Declared virtual rather than override, so the property enters the managed hierarchy
        /// here; a subclass override is reached from Java through GetHasPlacemarksHandler.
        /// </summary>
        public virtual unsafe bool HasPlacemarks {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlLayer']/method[@name='hasPlacemarks' and count(parameter)=0]"
            [Register ("hasPlacemarks", "()Z", "GetHasPlacemarksHandler")]
            get {
                const string __id = "hasPlacemarks.()Z";
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }
        }

        /// <summary>
        /// Cached delegate for getPlacemarks, built once and reused.
        /// </summary>
        private static Delegate? cb_getPlacemarks;
#pragma warning disable 0169
        static Delegate GetGetPlacemarksHandler ()
        {
            if (cb_getPlacemarks == null)
                cb_getPlacemarks = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPlacemarks);
            return cb_getPlacemarks;
        }

        /// <summary>
        /// Java-side entry for getPlacemarks, following the same borrow, read and
        /// return-local-reference steps as n_GetContainers.
        /// </summary>
        static IntPtr n_GetPlacemarks (IntPtr jnienv, IntPtr native__this)
        {
            KmlLayer __this = global::Java.Lang.Object.GetObject<KmlLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Placemarks);
        }
#pragma warning restore 0169

        /// <summary>
        /// Virtual here as well; the Java Iterable is wrapped with TransferLocalRef so its local
        /// reference is released with the wrapper.
        /// </summary>
        public virtual unsafe global::Java.Lang.IIterable Placemarks {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlLayer']/method[@name='getPlacemarks' and count(parameter)=0]"
            [Register ("getPlacemarks", "()Ljava/lang/Iterable;", "GetGetPlacemarksHandler")]
            get {
                const string __id = "getPlacemarks.()Ljava/lang/Iterable;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Cached delegate for addLayerToMap, whose callback has a void JNI signature.
        /// </summary>
        private static Delegate? cb_addLayerToMap;
#pragma warning disable 0169
        static Delegate GetAddLayerToMapHandler ()
        {
            if (cb_addLayerToMap == null)
                cb_addLayerToMap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_AddLayerToMap);
            return cb_addLayerToMap;
        }

        /// <summary>
        /// Lets Java invoke a managed override of AddLayerToMap; nothing is returned, so no
        /// reference is created.
        /// </summary>
        static void n_AddLayerToMap (IntPtr jnienv, IntPtr native__this)
        {
            KmlLayer __this = global::Java.Lang.Object.GetObject<KmlLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.AddLayerToMap ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlLayer']/method[@name='addLayerToMap' and count(parameter)=0]"
        [Register ("addLayerToMap", "()V", "GetAddLayerToMapHandler")]
        public override unsafe void AddLayerToMap ()
        {
            // Forwards to Java addLayerToMap with no arguments; all of the work is done by the
            // Java method.
            const string __id = "addLayerToMap.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        /// <summary>
        /// Binds the Java class name to KmlLayer; class_ref, the overrides above, every property,
        /// AddLayerToMap and every constructor resolve through this one table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/data/kml/KmlLayer", typeof (KmlLayer));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlLayer']/constructor[@name='KmlLayer' and count(parameter)=3 and parameter[1][@type='com.google.android.gms.maps.GoogleMap'] and parameter[2][@type='int'] and parameter[3][@type='android.content.Context']]"
        [Register (".ctor", "(Lcom/google/android/gms/maps/GoogleMap;ILandroid/content/Context;)V", "")]
        public unsafe KmlLayer (global::Android.Gms.Maps.GoogleMap? map, int resourceId, global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means the Java object already exists, as when Java constructs an
            // instance of a managed subclass and the runtime activates it; continuing would
            // replace that peer with a second Java object.
            if (Handle != IntPtr.Zero)
                return;
            try {
                // Arguments go in signature order: map, resourceId, context; a null managed
                // argument is passed as IntPtr.Zero, which Java receives as null.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((map == null) ? IntPtr.Zero : ((global::Java.Lang.Object) map).Handle);
                __args [1] = new JniArgumentValue (resourceId);
                __args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // StartCreateInstance allocates the Java object for this.GetType(), so a managed
                // subclass gets its own Java class; SetHandle must adopt the new local reference
                // before FinishCreateInstance runs the Java constructor against this wrapper's
                // handle.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/google/android/gms/maps/GoogleMap;ILandroid/content/Context;)V", ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/google/android/gms/maps/GoogleMap;ILandroid/content/Context;)V", this, __args);
            } finally {
                // The raw handles in __args hold no GC reference to the managed wrappers, so these
                // calls stop map and context from being collected, and their Java references
                // released, before the Java constructor returns.
                global::System.GC.KeepAlive (map);
                global::System.GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlLayer']/constructor[@name='KmlLayer' and count(parameter)=8 and parameter[1][@type='com.google.android.gms.maps.GoogleMap'] and parameter[2][@type='int'] and parameter[3][@type='android.content.Context'] and parameter[4][@type='com.google.maps.android.collections.MarkerManager'] and parameter[5][@type='com.google.maps.android.collections.PolygonManager'] and parameter[6][@type='com.google.maps.android.collections.PolylineManager'] and parameter[7][@type='com.google.maps.android.collections.GroundOverlayManager'] and parameter[8][@type='com.google.maps.android.data.Renderer.ImagesCache']]"
        [Register (".ctor", "(Lcom/google/android/gms/maps/GoogleMap;ILandroid/content/Context;Lcom/google/maps/android/collections/MarkerManager;Lcom/google/maps/android/collections/PolygonManager;Lcom/google/maps/android/collections/PolylineManager;Lcom/google/maps/android/collections/GroundOverlayManager;Lcom/google/maps/android/data/Renderer$ImagesCache;)V", "")]
        public unsafe KmlLayer (global::Android.Gms.Maps.GoogleMap? map, int resourceId, global::Android.Content.Context? context, global::Com.Google.Maps.Android.Collections.MarkerManager? markerManager, global::Com.Google.Maps.Android.Collections.PolygonManager? polygonManager, global::Com.Google.Maps.Android.Collections.PolylineManager? polylineManager, global::Com.Google.Maps.Android.Collections.GroundOverlayManager? groundOverlayManager, Renderer.ImagesCache? cache) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;
            try {
                // Eight arguments in the order of the JNI signature; the four managers and the
                // cache are nullable and pass as IntPtr.Zero when absent.
                JniArgumentValue* __args = stackalloc JniArgumentValue [8];
                __args [0] = new JniArgumentValue ((map == null) ? IntPtr.Zero : ((global::Java.Lang.Object) map).Handle);
                __args [1] = new JniArgumentValue (resourceId);
                __args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [3] = new JniArgumentValue ((markerManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) markerManager).Handle);
                __args [4] = new JniArgumentValue ((polygonManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) polygonManager).Handle);
                __args [5] = new JniArgumentValue ((polylineManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) polylineManager).Handle);
                __args [6] = new JniArgumentValue ((groundOverlayManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) groundOverlayManager).Handle);
                __args [7] = new JniArgumentValue ((cache == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cache).Handle);
                // Same start, adopt-handle, finish order as the three-argument constructor; the
                // signature string used for both calls must be identical.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/google/android/gms/maps/GoogleMap;ILandroid/content/Context;Lcom/google/maps/android/collections/MarkerManager;Lcom/google/maps/android/collections/PolygonManager;Lcom/google/maps/android/collections/PolylineManager;Lcom/google/maps/android/collections/GroundOverlayManager;Lcom/google/maps/android/data/Renderer$ImagesCache;)V", ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/google/android/gms/maps/GoogleMap;ILandroid/content/Context;Lcom/google/maps/android/collections/MarkerManager;Lcom/google/maps/android/collections/PolygonManager;Lcom/google/maps/android/collections/PolylineManager;Lcom/google/maps/android/collections/GroundOverlayManager;Lcom/google/maps/android/data/Renderer$ImagesCache;)V", this, __args);
            } finally {
                // Every managed argument whose handle went into __args is kept alive, one call
                // each, for the same reason as above.
                global::System.GC.KeepAlive (map);
                global::System.GC.KeepAlive (context);
                global::System.GC.KeepAlive (markerManager);
                global::System.GC.KeepAlive (polygonManager);
                global::System.GC.KeepAlive (polylineManager);
                global::System.GC.KeepAlive (groundOverlayManager);
                global::System.GC.KeepAlive (cache);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlLayer']/constructor[@name='KmlLayer' and count(parameter)=3 and parameter[1][@type='com.google.android.gms.maps.GoogleMap'] and parameter[2][@type='java.io.InputStream'] and parameter[3][@type='android.content.Context']]"
        [Register (".ctor", "(Lcom/google/android/gms/maps/GoogleMap;Ljava/io/InputStream;Landroid/content/Context;)V", "")]
        public unsafe KmlLayer (global::Android.Gms.Maps.GoogleMap? map, global::System.IO.Stream? stream, global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;
            // The .NET stream is wrapped as a Java InputStream local reference before the try
            // block; Java code only ever sees that wrapper, not the managed stream.
            IntPtr native_stream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (stream);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((map == null) ? IntPtr.Zero : ((global::Java.Lang.Object) map).Handle);
                // The stream fills the second slot, where the resource-id constructor passes an
                // int.
                __args [1] = new JniArgumentValue (native_stream);
                __args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/google/android/gms/maps/GoogleMap;Ljava/io/InputStream;Landroid/content/Context;)V", ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/google/android/gms/maps/GoogleMap;Ljava/io/InputStream;Landroid/content/Context;)V", this, __args);
            } finally {
                // Deleting the adapter's local reference in finally frees it whether or not
                // construction threw; stream is kept alive too, so the adapter's source is not
                // collected mid-call.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_stream);
                global::System.GC.KeepAlive (map);
                global::System.GC.KeepAlive (stream);
                global::System.GC.KeepAlive (context);
            }
        }


        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlLayer']/constructor[@name='KmlLayer' and count(parameter)=8 and parameter[1][@type='com.google.android.gms.maps.GoogleMap'] and parameter[2][@type='java.io.InputStream'] and parameter[3][@type='android.content.Context'] and parameter[4][@type='com.google.maps.android.collections.MarkerManager'] and parameter[5][@type='com.google.maps.android.collections.PolygonManager'] and parameter[6][@type='com.google.maps.android.collections.PolylineManager'] and parameter[7][@type='com.google.maps.android.collections.GroundOverlayManager'] and parameter[8][@type='com.google.maps.android.data.Renderer.ImagesCache']]"
        [Register (".ctor", "(Lcom/google/android/gms/maps/GoogleMap;Ljava/io/InputStream;Landroid/content/Context;Lcom/google/maps/android/collections/MarkerManager;Lcom/google/maps/android/collections/PolygonManager;Lcom/google/maps/android/collections/PolylineManager;Lcom/google/maps/android/collections/GroundOverlayManager;Lcom/google/maps/android/data/Renderer$ImagesCache;)V", "")]
        public unsafe KmlLayer (global::Android.Gms.Maps.GoogleMap? map, global::System.IO.Stream? stream, global::Android.Content.Context? context, global::Com.Google.Maps.Android.Collections.MarkerManager? markerManager, global::Com.Google.Maps.Android.Collections.PolygonManager? polygonManager, global::Com.Google.Maps.Android.Collections.PolylineManager? polylineManager, global::Com.Google.Maps.Android.Collections.GroundOverlayManager? groundOverlayManager, Renderer.ImagesCache? cache) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;
            // Same stream wrapping as the three-argument stream constructor, released in the
            // finally block below.
            IntPtr native_stream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (stream);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [8];
                __args [0] = new JniArgumentValue ((map == null) ? IntPtr.Zero : ((global::Java.Lang.Object) map).Handle);
                __args [1] = new JniArgumentValue (native_stream);
                __args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [3] = new JniArgumentValue ((markerManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) markerManager).Handle);
                __args [4] = new JniArgumentValue ((polygonManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) polygonManager).Handle);
                __args [5] = new JniArgumentValue ((polylineManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) polylineManager).Handle);
                __args [6] = new JniArgumentValue ((groundOverlayManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) groundOverlayManager).Handle);
                __args [7] = new JniArgumentValue ((cache == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cache).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/google/android/gms/maps/GoogleMap;Ljava/io/InputStream;Landroid/content/Context;Lcom/google/maps/android/collections/MarkerManager;Lcom/google/maps/android/collections/PolygonManager;Lcom/google/maps/android/collections/PolylineManager;Lcom/google/maps/android/collections/GroundOverlayManager;Lcom/google/maps/android/data/Renderer$ImagesCache;)V", ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/google/android/gms/maps/GoogleMap;Ljava/io/InputStream;Landroid/content/Context;Lcom/google/maps/android/collections/MarkerManager;Lcom/google/maps/android/collections/PolygonManager;Lcom/google/maps/android/collections/PolylineManager;Lcom/google/maps/android/collections/GroundOverlayManager;Lcom/google/maps/android/data/Renderer$ImagesCache;)V", this, __args);
            } finally {
                // Frees the stream adapter reference first, then keeps each managed argument alive
                // up to this point.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_stream);
                global::System.GC.KeepAlive (map);
                global::System.GC.KeepAlive (stream);
                global::System.GC.KeepAlive (context);
                global::System.GC.KeepAlive (markerManager);
                global::System.GC.KeepAlive (polygonManager);
                global::System.GC.KeepAlive (polylineManager);
                global::System.GC.KeepAlive (groundOverlayManager);
                global::System.GC.KeepAlive (cache);
            }
        }

    }
}
