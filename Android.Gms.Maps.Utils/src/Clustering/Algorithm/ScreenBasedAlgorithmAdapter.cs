/*
 * Exposes the Java clustering class ScreenBasedAlgorithmAdapter to .NET over JNI and wraps another
 * IAlgorithm passed to the constructor. Calls run in two directions. Managed calls go through the
 * shared static _members, which invokes the Java method identified by a "name.signature" key.
 * Java-side calls reach static n_ methods, which the runtime obtains through the Get…Handler
 * methods named in each Register attribute. Those n_ methods find the managed peer and call its
 * virtual member, so a managed subclass override runs. The only shared state is _members and the
 * static delegate caches, which are filled lazily on first request.
 */
using System;
using System.Collections;
using Android.Runtime;
using Android.Gms.Maps.Model;
using Java.Interop;
using Java.Lang;

namespace Android.Gms.Maps.Utils.Clustering.Algorithm {
    // Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']"
    [global::Android.Runtime.Register("com/google/maps/android/clustering/algo/ScreenBasedAlgorithmAdapter", DoNotGenerateAcw=true)]
    [global::Java.Interop.JavaTypeParameters (new string[]{"T extends com.google.maps.android.clustering.ClusterItem"})]
    public class ScreenBasedAlgorithmAdapter : global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm, global::Android.Gms.Maps.Utils.Clustering.Algorithm.IScreenBasedAlgorithm {
        // Holds the JNI class and method lookups for the Java class named here. It is static and
        // shared by all instances. Every property and method below resolves its Java method
        // through it by the exact name-and-signature string, so a typo in one of those strings
        // fails only when that call runs.
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/clustering/algo/ScreenBasedAlgorithmAdapter", typeof (ScreenBasedAlgorithmAdapter));

        // Raw JNI handle of the Java class. The new modifier hides the base class's class_ref, so
        // code that refers to this type gets this class's handle rather than the base class's.
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        // Points the base peer machinery at this class's members, so lookups done by
        // Java.Lang.Object use this Java class rather than the base one. The attributes keep it
        // out of the debugger and editor completion.
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        // Java class handle the runtime compares against, together with ThresholdType, when
        // deciding how to dispatch a call on this peer.
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        // Managed type that pairs with ThresholdClass; a subclass instance reports a different
        // runtime type from this one.
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        // Used when the runtime wraps a Java object that already exists. transfer says whether
        // this wrapper takes over the given JNI reference or leaves it with the caller.
        protected ScreenBasedAlgorithmAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/constructor[@name='ScreenBasedAlgorithmAdapter' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.algo.Algorithm']]"
        [global::Android.Runtime.Register (".ctor", "(Lcom/google/maps/android/clustering/algo/Algorithm;)V", "")]
        public unsafe ScreenBasedAlgorithmAdapter (global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm algorithm) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means a peer is already bound, for example when a Java-side
            // construction of a managed subclass reaches here. Returning early avoids creating a
            // second Java object.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // One argument slot on the stack, which matches the single Algorithm parameter in
                // the constructor signature.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null algorithm becomes a null Java reference. Otherwise the IAlgorithm is cast
                // to Java.Lang.Object to read its handle, and that cast throws
                // InvalidCastException if the implementation is not a Java peer.
                __args [0] = new JniArgumentValue ((algorithm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algorithm).Handle);
                // GetType() is passed so that constructing a managed subclass can instantiate that
                // subclass's own Java type instead of this one. The signature string must match
                // the Register attribute above.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/google/maps/android/clustering/algo/Algorithm;)V", GetType (), __args);
                // The handle is bound before FinishCreateInstance runs the Java constructor. That
                // way, callbacks made during Java construction already find this managed instance.
                // TransferLocalRef hands the local reference to the wrapper, which then manages
                // its lifetime.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor on the new object with the same argument array used to
                // allocate it.
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/google/maps/android/clustering/algo/Algorithm;)V", this, __args);
            } finally {
                // Keeps the algorithm wrapper reachable until the Java call has finished. Without
                // it, the wrapper could be collected and its Java reference released while the raw
                // handle copied into __args is still in use.
                GC.KeepAlive (algorithm);
            }
        }

        // Cached callback delegate, created once on first request and then reused, so repeated
        // native registrations share one delegate.
        static Delegate cb_getItems;
#pragma warning disable 0169
        // Named in the Register attribute on the Items getter. The runtime calls it when a managed
        // subclass needs a native entry point for getItems.
        static Delegate GetGetItemsHandler ()
        {
            if (cb_getItems == null)
                cb_getItems = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetItems);
            return cb_getItems;
        }

        // Entry point when Java calls getItems on a managed subclass. native__this stays owned by
        // Java, hence DoNotTransfer. Reading Items goes through the virtual property, so an
        // override supplies the collection. That collection is then turned into a fresh local
        // reference that is returned to Java.
        static IntPtr n_GetItems (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaCollection.ToLocalJniHandle (__this.Items);
        }
#pragma warning restore 0169

        // Reads the item collection from the Java object. The override replaces the
        // AbstractAlgorithm member, so callers holding the base type reach this Java call.
        public override unsafe global::System.Collections.ICollection Items {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='getItems' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getItems", "()Ljava/util/Collection;", "GetGetItemsHandler")]
            get {
                const string __id = "getItems.()Ljava/util/Collection;";
            
                // getItems takes no parameters, so no argument array is passed.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // TransferLocalRef lets the resulting collection wrapper own the returned local
                // reference and release it, so nothing leaks here.
                return JavaCollection.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Cached delegate for the Java-to-managed getter callback, filled lazily like the others.
        static Delegate cb_getMaxDistanceBetweenClusteredItems;
#pragma warning disable 0169
        static Delegate GetGetMaxDistanceBetweenClusteredItemsHandler ()
        {
            if (cb_getMaxDistanceBetweenClusteredItems == null)
                cb_getMaxDistanceBetweenClusteredItems = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxDistanceBetweenClusteredItems);
            return cb_getMaxDistanceBetweenClusteredItems;
        }

        // Java-side getMaxDistanceBetweenClusteredItems on a managed subclass ends here. The int
        // comes from the virtual property, so an overridden getter is used.
        static int n_GetMaxDistanceBetweenClusteredItems (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.MaxDistanceBetweenClusteredItems;
        }
#pragma warning restore 0169

        // Cached delegate for the setter callback; the _I suffix marks the single int parameter.
        static Delegate cb_setMaxDistanceBetweenClusteredItems_I;
#pragma warning disable 0169
        static Delegate GetSetMaxDistanceBetweenClusteredItems_IHandler ()
        {
            if (cb_setMaxDistanceBetweenClusteredItems_I == null)
                cb_setMaxDistanceBetweenClusteredItems_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMaxDistanceBetweenClusteredItems_I);
            return cb_setMaxDistanceBetweenClusteredItems_I;
        }

        // Receives the int from Java and assigns it through the virtual property. An overridden
        // setter therefore sees the value first.
        static void n_SetMaxDistanceBetweenClusteredItems_I (IntPtr jnienv, IntPtr native__this, int maxDistance)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.MaxDistanceBetweenClusteredItems = maxDistance;
        }
#pragma warning restore 0169

        // Both accessors forward straight to the Java methods; no value is stored on the managed
        // side. For example, setting 100 here calls setMaxDistanceBetweenClusteredItems(100) in
        // Java, and a later get returns whatever Java reports.
        public override unsafe int MaxDistanceBetweenClusteredItems {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='getMaxDistanceBetweenClusteredItems' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getMaxDistanceBetweenClusteredItems", "()I", "GetGetMaxDistanceBetweenClusteredItemsHandler")]
            get {
                const string __id = "getMaxDistanceBetweenClusteredItems.()I";
            
                // InvokeVirtualInt32Method dispatches virtually, so a Java-side override of the
                // getter is honoured.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='setMaxDistanceBetweenClusteredItems' and count(parameter)=1 and parameter[1][@type='int']]"
            [global::Android.Runtime.Register ("setMaxDistanceBetweenClusteredItems", "(I)V", "GetSetMaxDistanceBetweenClusteredItems_IHandler")]
            set {
                const string __id = "setMaxDistanceBetweenClusteredItems.(I)V";
            
                // A single int argument slot holds the new value; no reference needs releasing
                // afterwards because ints pass by value.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        // Cached delegate for the addItem callback; the _Z suffix of its marshal type reflects the
        // boolean result.
        static Delegate cb_addItem_Lcom_google_maps_android_clustering_ClusterItem_;
#pragma warning disable 0169
        static Delegate GetAddItem_Lcom_google_maps_android_clustering_ClusterItem_Handler ()
        {
            if (cb_addItem_Lcom_google_maps_android_clustering_ClusterItem_ == null)
                cb_addItem_Lcom_google_maps_android_clustering_ClusterItem_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddItem_Lcom_google_maps_android_clustering_ClusterItem_);
            return cb_addItem_Lcom_google_maps_android_clustering_ClusterItem_;
        }

        // Java passes the item as a raw reference. It is wrapped as a plain Java.Lang.Object
        // without taking ownership, and the boolean from the possibly overridden AddItem goes back
        // to Java unchanged.
        static bool n_AddItem_Lcom_google_maps_android_clustering_ClusterItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_item, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.AddItem (item);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='addItem' and count(parameter)=1 and parameter[1][@type='T']]"
        [global::Android.Runtime.Register ("addItem", "(Lcom/google/maps/android/clustering/ClusterItem;)Z", "GetAddItem_Lcom_google_maps_android_clustering_ClusterItem_Handler")]
        public override unsafe bool AddItem (global::Java.Lang.Object item)
        {
            const string __id = "addItem.(Lcom/google/maps/android/clustering/ClusterItem;)Z";
        
            // Creates a new local reference for the duration of the call. The finally block below
            // deletes it, which matters because the local reference table of a JNI frame is
            // limited.
            IntPtr native_item = JNIEnv.ToLocalJniHandle (item);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_item);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // Runs even when the Java call throws, so the local reference is released on every
                // path.
                JNIEnv.DeleteLocalRef (native_item);
                // Keeps the managed wrapper alive until after the Java call, so its underlying
                // Java object cannot be released mid-call.
                GC.KeepAlive (item);
            }
        }

        // Cached delegate for the addItems callback.
        static Delegate cb_addItems_Ljava_util_Collection_;
#pragma warning disable 0169
        static Delegate GetAddItems_Ljava_util_Collection_Handler ()
        {
            if (cb_addItems_Ljava_util_Collection_ == null)
                cb_addItems_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddItems_Ljava_util_Collection_);
            return cb_addItems_Ljava_util_Collection_;
        }

        // The incoming Java collection is wrapped as an ICollection without taking ownership, and
        // the result of the virtual AddItems is returned to Java.
        static bool n_AddItems_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_items)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.ICollection items = JavaCollection.FromJniHandle (native_items, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.AddItems (items);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='addItems' and count(parameter)=1 and parameter[1][@type='Collection&lt;T&gt;']]"
        [global::Android.Runtime.Register ("addItems", "(Ljava/util/Collection;)Z", "GetAddItems_Ljava_util_Collection_Handler")]
        public override unsafe bool AddItems (global::System.Collections.ICollection items)
        {
            const string __id = "addItems.(Ljava/util/Collection;)Z";
      
            // Converts the managed collection into a local Java collection reference. The finally
            // block deletes that reference once addItems returns or throws.
            IntPtr native_items = JavaCollection.ToLocalJniHandle (items);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_items);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_items);
                GC.KeepAlive (items);
            }
        }

        // Cached delegate for the clearItems callback.
        static Delegate cb_clearItems;
#pragma warning disable 0169
        static Delegate GetClearItemsHandler ()
        {
            if (cb_clearItems == null)
                cb_clearItems = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearItems);
            return cb_clearItems;
        }

        // Java-side clearItems on a managed subclass runs the virtual ClearItems, so an override
        // decides what clearing means.
        static void n_ClearItems (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ClearItems ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='clearItems' and count(parameter)=0]"
        [global::Android.Runtime.Register ("clearItems", "()V", "GetClearItemsHandler")]
        public override unsafe void ClearItems ()
        {
            const string __id = "clearItems.()V";
        
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        // Cached delegate for getClusters; the F in the name marks the float parameter.
        static Delegate cb_getClusters_F;
#pragma warning disable 0169
        static Delegate GetGetClusters_FHandler ()
        {
            if (cb_getClusters_F == null)
                cb_getClusters_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_L) n_GetClusters_F);
            return cb_getClusters_F;
        }

        // The zoom float arrives by value. The set returned by the virtual GetClusters is
        // converted into a new local Java Set reference for the caller.
        static IntPtr n_GetClusters_F (IntPtr jnienv, IntPtr native__this, float zoom)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaSet.ToLocalJniHandle (__this.GetClusters (zoom));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='getClusters' and count(parameter)=1 and parameter[1][@type='float']]"
        [global::Android.Runtime.Register ("getClusters", "(F)Ljava/util/Set;", "GetGetClusters_FHandler")]
        public override unsafe global::System.Collections.ICollection GetClusters (float zoom)
        {
            const string __id = "getClusters.(F)Ljava/util/Set;";
        
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (zoom);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            // The Set wrapper takes ownership of the returned local reference through
            // TransferLocalRef.
            return JavaSet.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Cached delegate for the onCameraChange callback.
        static Delegate cb_onCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_;
#pragma warning disable 0169
        static Delegate GetOnCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_Handler ()
        {
            if (cb_onCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_ == null)
                cb_onCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_);
            return cb_onCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_;
        }

        // Wraps the camera position reference without taking ownership, then calls the virtual
        // OnCameraChange so a managed override receives it.
        static void n_OnCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraPosition)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Gms.Maps.Model.CameraPosition cameraPosition = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.CameraPosition> (native_cameraPosition, JniHandleOwnership.DoNotTransfer);
            __this.OnCameraChange (cameraPosition);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='onCameraChange' and count(parameter)=1 and parameter[1][@type='CameraPosition']]"
        [global::Android.Runtime.Register ("onCameraChange", "(Lcom/google/android/gms/maps/model/CameraPosition;)V", "GetOnCameraChange_Lcom_google_android_gms_maps_model_CameraPosition_Handler")]
        public virtual unsafe void OnCameraChange (global::Android.Gms.Maps.Model.CameraPosition cameraPosition)
        {
            const string __id = "onCameraChange.(Lcom/google/android/gms/maps/model/CameraPosition;)V";
        
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The peer's own Handle is passed directly, with no new local reference, so there
                // is nothing to delete afterwards. A null position becomes a null Java reference.
                __args [0] = new JniArgumentValue ((cameraPosition == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraPosition).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the camera position wrapper alive while Java uses the raw handle taken
                // from it.
                GC.KeepAlive (cameraPosition);
            }
        }

        // Cached delegate for the removeItem callback.
        static Delegate cb_removeItem_Lcom_google_maps_android_clustering_ClusterItem_;
#pragma warning disable 0169
        static Delegate GetRemoveItem_Lcom_google_maps_android_clustering_ClusterItem_Handler ()
        {
            if (cb_removeItem_Lcom_google_maps_android_clustering_ClusterItem_ == null)
                cb_removeItem_Lcom_google_maps_android_clustering_ClusterItem_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_RemoveItem_Lcom_google_maps_android_clustering_ClusterItem_);
            return cb_removeItem_Lcom_google_maps_android_clustering_ClusterItem_;
        }

        // Mirrors the addItem callback: it wraps the item without ownership, calls the virtual
        // RemoveItem, and returns its boolean to Java.
        static bool n_RemoveItem_Lcom_google_maps_android_clustering_ClusterItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_item, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.RemoveItem (item);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='removeItem' and count(parameter)=1 and parameter[1][@type='T']]"
        [global::Android.Runtime.Register ("removeItem", "(Lcom/google/maps/android/clustering/ClusterItem;)Z", "GetRemoveItem_Lcom_google_maps_android_clustering_ClusterItem_Handler")]
        public override unsafe bool RemoveItem (global::Java.Lang.Object item)
        {
            const string __id = "removeItem.(Lcom/google/maps/android/clustering/ClusterItem;)Z";
        
            // Same local-reference pattern as AddItem. The reference created here must be deleted
            // in the finally block below.
            IntPtr native_item = JNIEnv.ToLocalJniHandle (item);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_item);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_item);
                GC.KeepAlive (item);
            }
        }

        // Cached delegate for the removeItems callback.
        static Delegate cb_removeItems_Ljava_util_Collection_;
#pragma warning disable 0169
        static Delegate GetRemoveItems_Ljava_util_Collection_Handler ()
        {
            if (cb_removeItems_Ljava_util_Collection_ == null)
                cb_removeItems_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_RemoveItems_Ljava_util_Collection_);
            return cb_removeItems_Ljava_util_Collection_;
        }

        // Wraps the Java collection without ownership and returns the result of the virtual
        // RemoveItems.
        static bool n_RemoveItems_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_items)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.ICollection items = JavaCollection.FromJniHandle (native_items, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.RemoveItems (items);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='removeItems' and count(parameter)=1 and parameter[1][@type='Collection&lt;T&gt;']]"
        [global::Android.Runtime.Register ("removeItems", "(Ljava/util/Collection;)Z", "GetRemoveItems_Ljava_util_Collection_Handler")]
        public override unsafe bool RemoveItems (global::System.Collections.ICollection items)
        {
            const string __id = "removeItems.(Ljava/util/Collection;)Z";
        
            // The local Java collection reference made here is released in the finally block,
            // whether removeItems returns or throws.
            IntPtr native_items = JavaCollection.ToLocalJniHandle (items);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_items);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_items);
                GC.KeepAlive (items);
            }
        }

        // Cached delegate for the shouldReclusterOnMapMovement callback.
        static Delegate cb_shouldReclusterOnMapMovement;
#pragma warning disable 0169
        static Delegate GetShouldReclusterOnMapMovementHandler ()
        {
            if (cb_shouldReclusterOnMapMovement == null)
                cb_shouldReclusterOnMapMovement = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ShouldReclusterOnMapMovement);
            return cb_shouldReclusterOnMapMovement;
        }

        // Returns the answer of the virtual ShouldReclusterOnMapMovement to Java, so a managed
        // subclass can supply its own answer.
        static bool n_ShouldReclusterOnMapMovement (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.ShouldReclusterOnMapMovement ();
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='shouldReclusterOnMapMovement' and count(parameter)=0]"
        [global::Android.Runtime.Register ("shouldReclusterOnMapMovement", "()Z", "GetShouldReclusterOnMapMovementHandler")]
        public virtual unsafe bool ShouldReclusterOnMapMovement ()
        {
            const string __id = "shouldReclusterOnMapMovement.()Z";
        
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
            return __rm;
        }

        // Cached delegate for the updateItem callback.
        static Delegate cb_updateItem_Lcom_google_maps_android_clustering_ClusterItem_;
#pragma warning disable 0169
        static Delegate GetUpdateItem_Lcom_google_maps_android_clustering_ClusterItem_Handler ()
        {
            if (cb_updateItem_Lcom_google_maps_android_clustering_ClusterItem_ == null)
                cb_updateItem_Lcom_google_maps_android_clustering_ClusterItem_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_UpdateItem_Lcom_google_maps_android_clustering_ClusterItem_);
            return cb_updateItem_Lcom_google_maps_android_clustering_ClusterItem_;
        }

        // Wraps the item reference without ownership and forwards it to the virtual UpdateItem,
        // returning that boolean to Java.
        static bool n_UpdateItem_Lcom_google_maps_android_clustering_ClusterItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.ScreenBasedAlgorithmAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_item, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.UpdateItem (item);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='ScreenBasedAlgorithmAdapter']/method[@name='updateItem' and count(parameter)=1 and parameter[1][@type='T']]"
        [global::Android.Runtime.Register ("updateItem", "(Lcom/google/maps/android/clustering/ClusterItem;)Z", "GetUpdateItem_Lcom_google_maps_android_clustering_ClusterItem_Handler")]
        public override unsafe bool UpdateItem (global::Java.Lang.Object item)
        {
            const string __id = "updateItem.(Lcom/google/maps/android/clustering/ClusterItem;)Z";
        
            // Same local-reference handling as AddItem and RemoveItem: it is created here and
            // always deleted in the finally block.
            IntPtr native_item = JNIEnv.ToLocalJniHandle (item);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_item);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_item);
                GC.KeepAlive (item);
            }
        }

    }
}
