/*
 * Exposes a Java map-marker clustering renderer to C# so managed code can create it, call it and
 * subclass it. Each Java method has a managed wrapper that packs its arguments into a stack buffer
 * of JNI values and calls the Java method through the shared _members table. Each overridable
 * method also has a static n_ callback and a cached delegate connector, which the runtime binds
 * when a managed subclass is registered, so Java calls on that subclass reach the managed
 * override. Object arguments stay reachable through GC.KeepAlive until the JNI call returns.
 * Object results are wrapped with ownership of the local reference Java hands back. Every member
 * works on the Java peer's handle, so the instance needs a live Java object, made by the public
 * constructor or attached through the handle constructor, before any other member is used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Clustering.View
{
    /// <summary>
    /// The Register attribute ties this type to the Java class name, and DoNotGenerateAcw means no
    /// Java wrapper class is produced for this type itself, because the Java class already exists.
    /// JavaTypeParameters records that the Java class is generic over a ClusterItem type. The
    /// managed side erases that type to Java.Lang.Object, which is why item parameters and results
    /// below are typed as Java.Lang.Object.
    /// </summary>
    [global::Android.Runtime.Register("com/google/maps/android/clustering/view/DefaultClusterRenderer", DoNotGenerateAcw = true)]
    [global::Java.Interop.JavaTypeParameters(new string[] { "T extends com.google.maps.android.clustering.ClusterItem" })]
    public class DefaultClusterRenderer : global::Java.Lang.Object, global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer
    {
        // JNI class reference for the bound Java class, read from _members. It is the same handle
        // that ThresholdClass returns, so both always name one class.
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        // Hands the Java.Lang.Object base this type's own member table, so the base resolves class
        // and method IDs against this Java class and not an ancestor's.
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        // ThresholdClass and ThresholdType report this binding's Java class and managed type to
        // the base class, which uses them as the boundary between the bound Java type and any
        // managed subclass of it.
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        // Returns the managed type registered in _members. For an instance of a managed subclass
        // this still names DefaultClusterRenderer and not the runtime type.
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        // Wraps an existing Java object without running any Java constructor. The runtime uses it
        // when a Java reference of this class has to surface as a managed object, and transfer
        // says whether the new wrapper takes over the passed reference or leaves it with the
        // caller.
        protected DefaultClusterRenderer(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Creates a new Java renderer from a context, a map and a cluster manager. A null for any
        // of them is sent to Java as a Java null, and this wrapper does no argument checks of its
        // own.
        [global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;Lcom/google/android/gms/maps/GoogleMap;Lcom/google/maps/android/clustering/ClusterManager;)V", "")]
        public DefaultClusterRenderer(global::Android.Content.Context? context, global::Android.Gms.Maps.GoogleMap? map, global::Android.Gms.Maps.Utils.Clustering.ClusterManager? clusterManager) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle this early means a Java object already exists for this managed
            // instance and is being attached to it. Creating a second Java object here would leave
            // two peers, so the constructor stops at once.
            if (Handle != IntPtr.Zero)
                return;

            // The try block ensures the KeepAlive calls in finally run even when creating or
            // constructing the Java object throws.
            try
            {
                unsafe
                {
                    // Lookup key for the Java constructor: the JNI signature taking a Context, a
                    // GoogleMap and a ClusterManager and returning void (V). Both creation steps
                    // below use it to find the same constructor.
                    const string __id = "(Landroid/content/Context;Lcom/google/android/gms/maps/GoogleMap;Lcom/google/maps/android/clustering/ClusterManager;)V";
                    // stackalloc keeps the three argument slots on the stack for this block only,
                    // with no heap array. The slots are valid only until the block ends, which is
                    // after both creation calls have used them.
                    var __args = stackalloc JniArgumentValue[3];
                    // Each slot carries the raw handle of the managed wrapper, or IntPtr.Zero when
                    // the argument is null, which JNI reads as a Java null. The handle is borrowed
                    // and is not a new reference, so nothing has to be deleted afterwards.
                    __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                    __args[1] = new JniArgumentValue((map == null) ? IntPtr.Zero : ((global::Java.Lang.Object)map).Handle);
                    __args[2] = new JniArgumentValue((clusterManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object)clusterManager).Handle);
                    // StartCreateInstance allocates the Java object for GetType(), not for this
                    // declared type. For a managed subclass the allocated object is therefore of
                    // that subclass's Java type, whose methods route back into the managed
                    // overrides.
                    var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                    // The handle is attached before the Java constructor runs, so a call made from
                    // inside that constructor into an overridden method can already find this
                    // managed instance. TransferLocalRef makes the wrapper take over the local
                    // reference that creation returned.
                    SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    // Runs the chosen Java constructor on the object allocated above, using the
                    // same argument slots.
                    _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
                }
            }
            finally
            {
                // KeepAlive holds the three wrappers until the JNI calls above have returned.
                // Otherwise a wrapper could be collected mid-call and release the Java reference
                // whose raw handle still sits in an argument slot.
                global::System.GC.KeepAlive(context);
                global::System.GC.KeepAlive(map);
                global::System.GC.KeepAlive(clusterManager);
            }
        }

        // Cached delegate for the getMinClusterSize callback. It is built on the first request and
        // reused for every later registration.
        static Delegate? cb_getMinClusterSize;
#pragma warning disable 0169
        // Connector named in the getter's Register attribute. The runtime calls it when it
        // registers natives for a managed subclass, so Java calls to getMinClusterSize on that
        // subclass run n_GetMinClusterSize.
        static Delegate GetGetMinClusterSizeHandler()
        {
            // This null check takes no lock, so two threads asking at the same moment may each
            // build a delegate. The one stored last is kept, and both wrap the same method.
            if (cb_getMinClusterSize is null)
                cb_getMinClusterSize = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetMinClusterSize);
            return cb_getMinClusterSize;
        }

        // Java calls on a managed subclass land here. The callback finds the managed instance for
        // native__this and reads the virtual MinClusterSize, so an overriding getter supplies the
        // value Java sees.
        static int n_GetMinClusterSize(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the reference belongs to the Java caller for the
            // duration of the call, and the wrapper must not release it. The null-forgiving mark
            // does not change what GetObject returns.
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.MinClusterSize;
        }
#pragma warning restore 0169

        // Cached delegate for the setMinClusterSize callback, filled lazily by the connector
        // below.
        static Delegate? cb_setMinClusterSize_I;
#pragma warning disable 0169
        // Connector named in the setter's Register attribute, bound when a managed subclass
        // registers its natives.
        static Delegate GetSetMinClusterSize_IHandler()
        {
            if (cb_setMinClusterSize_I is null)
                cb_setMinClusterSize_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetMinClusterSize_I);
            return cb_setMinClusterSize_I;
        }

        // Forwards Java setMinClusterSize calls on a managed subclass to the managed setter. An
        // override therefore sees every value Java sets, including zero or negative values,
        // because no check happens on the way.
        static void n_SetMinClusterSize_I(IntPtr jnienv, IntPtr native__this, int minClusterSize)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.MinClusterSize = minClusterSize;
        }
#pragma warning restore 0169

        // No managed field backs this property. Every get and every set goes through JNI to the
        // Java accessors, so a value set here is what Java code reads back, and the reverse.
        public virtual unsafe int MinClusterSize
        {
            // Maps the getter to the Java method getMinClusterSize with signature ()I, meaning no
            // arguments and an int result. It also names the connector that wires up overrides of
            // this getter.
            [global::Android.Runtime.Register("getMinClusterSize", "()I", "GetGetMinClusterSizeHandler")]
            get
            {
                const string __id = "getMinClusterSize.()I";
                // The argument pointer is null because the method takes no arguments. On an
                // instance of a managed subclass the peer members call the Java method
                // non-virtually, so base.MinClusterSize inside an override reaches the Java getter
                // instead of looping back through n_GetMinClusterSize.
                return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            }

            // Maps the setter to setMinClusterSize with signature (I)V, one int argument and no
            // result.
            [global::Android.Runtime.Register("setMinClusterSize", "(I)V", "GetSetMinClusterSize_IHandler")]
            set
            {
                const string __id = "setMinClusterSize.(I)V";
                var __args = stackalloc JniArgumentValue[1];
                // The int travels by value in the single slot, so there is no reference to keep
                // alive or delete.
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
        }
        // Cached delegate for the getBucket callback.
        static Delegate? cb_getBucket_Lcom_google_maps_android_clustering_Cluster_;
#pragma warning disable 0169
        // Connector for getBucket. It builds a Func of three handles returning int, which matches
        // a Java method that takes one object and returns an int.
        static Delegate GetGetBucket_Lcom_google_maps_android_clustering_Cluster_Handler()
        {
            if (cb_getBucket_Lcom_google_maps_android_clustering_Cluster_ is null)
                cb_getBucket_Lcom_google_maps_android_clustering_Cluster_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, int>)n_GetBucket_Lcom_google_maps_android_clustering_Cluster_);
            return cb_getBucket_Lcom_google_maps_android_clustering_Cluster_;
        }

        // Entry point when Java asks a managed subclass for a bucket. Both the renderer and the
        // cluster are wrapped around references the Java caller still owns.
        static int n_GetBucket_Lcom_google_maps_android_clustering_Cluster_(IntPtr jnienv, IntPtr native__this, IntPtr native_cluster)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A Java null cluster comes through as null despite the null-forgiving mark, so an
            // override of GetBucket must still accept null.
            var cluster = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ICluster>(native_cluster, JniHandleOwnership.DoNotTransfer)!;
            return __this.GetBucket(cluster);
        }
#pragma warning restore 0169

        // Asks the Java renderer which bucket a cluster belongs to and returns the Java int
        // unchanged. Being protected and virtual, it is meant for subclasses: an override replaces
        // the value Java code gets, because Java calls on a subclass instance route through
        // n_GetBucket to it.
        [global::Android.Runtime.Register("getBucket", "(Lcom/google/maps/android/clustering/Cluster;)I", "GetGetBucket_Lcom_google_maps_android_clustering_Cluster_Handler")]
        protected virtual unsafe int GetBucket(global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster)
        {
            // The try block ensures the cluster is kept alive even if the Java method throws.
            try
            {
                const string __id = "getBucket.(Lcom/google/maps/android/clustering/Cluster;)I";
                var __args = stackalloc JniArgumentValue[1];
                // The cast to Java.Lang.Object throws InvalidCastException for an ICluster
                // implementation that does not derive from Java.Lang.Object. A null cluster skips
                // the cast and is sent as a Java null.
                __args[0] = new JniArgumentValue((cluster == null) ? IntPtr.Zero : ((global::Java.Lang.Object)cluster).Handle);
                return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
            }
            finally
            {
                // Keeps the cluster wrapper reachable until InvokeVirtualInt32Method has returned,
                // so its borrowed handle stays valid for the whole call.
                global::System.GC.KeepAlive(cluster);
            }
        }

        // Cached delegate for the getCluster callback.
        static Delegate? cb_getCluster_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
        static Delegate GetGetCluster_Lcom_google_android_gms_maps_model_Marker_Handler()
        {
            if (cb_getCluster_Lcom_google_android_gms_maps_model_Marker_ is null)
                cb_getCluster_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_GetCluster_Lcom_google_android_gms_maps_model_Marker_);
            return cb_getCluster_Lcom_google_android_gms_maps_model_Marker_;
        }

        // Wraps the marker, calls the managed GetCluster, and turns the managed result into a
        // fresh local reference that Java receives as the return value. A null result becomes
        // IntPtr.Zero, which Java sees as null.
        static IntPtr n_GetCluster_Lcom_google_android_gms_maps_model_Marker_(IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker>(native_marker, JniHandleOwnership.DoNotTransfer)!;
            // ToLocalJniHandle creates a new local reference and does not lend the wrapper's own
            // handle. The returned object therefore stays valid for Java even if the managed
            // wrapper is collected afterwards.
            return JNIEnv.ToLocalJniHandle(__this.GetCluster(marker));
        }
#pragma warning restore 0169

        // Looks up, through the Java renderer, the cluster tied to a marker. The result is wrapped
        // as ICluster, and a Java null comes back as null.
        [global::Android.Runtime.Register("getCluster", "(Lcom/google/android/gms/maps/model/Marker;)Lcom/google/maps/android/clustering/Cluster;", "GetGetCluster_Lcom_google_android_gms_maps_model_Marker_Handler")]
        public virtual unsafe global::Android.Gms.Maps.Utils.Clustering.ICluster? GetCluster(global::Android.Gms.Maps.Model.Marker? marker)
        {
            try
            {
                const string __id = "getCluster.(Lcom/google/android/gms/maps/model/Marker;)Lcom/google/maps/android/clustering/Cluster;";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object)marker).Handle);
                // InvokeVirtualObjectMethod returns a local reference owned by this method until
                // it is handed on in the next line.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // TransferLocalRef gives that local reference to the new wrapper, which releases
                // it, so repeated lookups do not pile up references in the JNI local frame.
                return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ICluster>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::System.GC.KeepAlive(marker);
            }
        }

        // Cached delegate for the getClusterItem callback.
        static Delegate? cb_getClusterItem_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
        static Delegate GetGetClusterItem_Lcom_google_android_gms_maps_model_Marker_Handler()
        {
            if (cb_getClusterItem_Lcom_google_android_gms_maps_model_Marker_ is null)
                cb_getClusterItem_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_GetClusterItem_Lcom_google_android_gms_maps_model_Marker_);
            return cb_getClusterItem_Lcom_google_android_gms_maps_model_Marker_;
        }

        // Java calls to getClusterItem on a managed subclass end here. The override's item, typed
        // as Java.Lang.Object, goes back to Java as a new local reference, or as IntPtr.Zero for
        // null.
        static IntPtr n_GetClusterItem_Lcom_google_android_gms_maps_model_Marker_(IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker>(native_marker, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.GetClusterItem(marker));
        }
#pragma warning restore 0169

        // Returns Java.Lang.Object and not a specific item type, because the Java class is generic
        // over its ClusterItem type. Callers convert the result to their own item type, and a
        // marker with no item comes back as null.
        [global::Android.Runtime.Register("getClusterItem", "(Lcom/google/android/gms/maps/model/Marker;)Lcom/google/maps/android/clustering/ClusterItem;", "GetGetClusterItem_Lcom_google_android_gms_maps_model_Marker_Handler")]
        public virtual unsafe global::Java.Lang.Object? GetClusterItem(global::Android.Gms.Maps.Model.Marker? marker)
        {
            try
            {
                const string __id = "getClusterItem.(Lcom/google/android/gms/maps/model/Marker;)Lcom/google/maps/android/clustering/ClusterItem;";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object)marker).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // Wrapping as Java.Lang.Object takes over the returned local reference exactly as
                // the typed lookups do, and only the static type is less specific.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::System.GC.KeepAlive(marker);
            }
        }

        // Cached delegate for the getClusterText callback.
        static Delegate? cb_getClusterText_I;
#pragma warning disable 0169
        static Delegate GetGetClusterText_IHandler()
        {
            if (cb_getClusterText_I is null)
                cb_getClusterText_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr>)n_GetClusterText_I);
            return cb_getClusterText_I;
        }

        // Returns the managed override's text to Java. NewString builds a new Java string local
        // reference from the managed string, and a null string is returned as IntPtr.Zero.
        static IntPtr n_GetClusterText_I(IntPtr jnienv, IntPtr native__this, int bucket)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Java receives that new string reference as the method result, so the managed string
            // does not need to stay alive after this returns.
            return JNIEnv.NewString(__this.GetClusterText(bucket));
        }
#pragma warning restore 0169

        // Turns a bucket number into label text by calling the Java method with signature
        // (I)Ljava/lang/String;, one int in and a String out. The bucket is passed as given, with
        // no range check on this side.
        [global::Android.Runtime.Register("getClusterText", "(I)Ljava/lang/String;", "GetGetClusterText_IHandler")]
        protected virtual unsafe string? GetClusterText(int bucket)
        {
            const string __id = "getClusterText.(I)Ljava/lang/String;";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(bucket);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
            // GetString reads the Java string into a new managed string and, under
            // TransferLocalRef, releases the local reference. A Java null yields null.
            return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Cached delegate for the getColor callback.
        static Delegate? cb_getColor_I;
#pragma warning disable 0169
        static Delegate GetGetColor_IHandler()
        {
            if (cb_getColor_I is null)
                cb_getColor_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, int>)n_GetColor_I);
            return cb_getColor_I;
        }

        // Lets Java call a managed override of GetColor with a cluster size and return its int
        // result unchanged.
        static int n_GetColor_I(IntPtr jnienv, IntPtr native__this, int clusterSize)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.GetColor(clusterSize);
        }
#pragma warning restore 0169

        // Calls the Java getColor with the cluster size and returns whatever int Java produces.
        // Nothing on this side interprets or limits either the size or the result.
        [global::Android.Runtime.Register("getColor", "(I)I", "GetGetColor_IHandler")]
        protected virtual unsafe int GetColor(int clusterSize)
        {
            const string __id = "getColor.(I)I";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(clusterSize);
            // Signature (I)I: one int in, one int out, so both cross JNI by value with no
            // references to manage.
            return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
        }

        // Cached delegate for the getDescriptorForCluster callback.
        static Delegate? cb_getDescriptorForCluster_Lcom_google_maps_android_clustering_Cluster_;
#pragma warning disable 0169
        static Delegate GetGetDescriptorForCluster_Lcom_google_maps_android_clustering_Cluster_Handler()
        {
            if (cb_getDescriptorForCluster_Lcom_google_maps_android_clustering_Cluster_ is null)
                cb_getDescriptorForCluster_Lcom_google_maps_android_clustering_Cluster_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_GetDescriptorForCluster_Lcom_google_maps_android_clustering_Cluster_);
            return cb_getDescriptorForCluster_Lcom_google_maps_android_clustering_Cluster_;
        }

        // Java requests for a cluster's descriptor on a managed subclass come here. The override's
        // BitmapDescriptor is returned to Java as a new local reference, or as IntPtr.Zero when it
        // is null.
        static IntPtr n_GetDescriptorForCluster_Lcom_google_maps_android_clustering_Cluster_(IntPtr jnienv, IntPtr native__this, IntPtr native_cluster)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var cluster = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ICluster>(native_cluster, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.GetDescriptorForCluster(cluster));
        }
#pragma warning restore 0169

        // Asks the Java renderer for the BitmapDescriptor it uses for the given cluster. Protected
        // and virtual, so a subclass can supply its own descriptor to Java callers.
        [global::Android.Runtime.Register("getDescriptorForCluster", "(Lcom/google/maps/android/clustering/Cluster;)Lcom/google/android/gms/maps/model/BitmapDescriptor;", "GetGetDescriptorForCluster_Lcom_google_maps_android_clustering_Cluster_Handler")]
        protected virtual unsafe global::Android.Gms.Maps.Model.BitmapDescriptor? GetDescriptorForCluster(global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster)
        {
            try
            {
                const string __id = "getDescriptorForCluster.(Lcom/google/maps/android/clustering/Cluster;)Lcom/google/android/gms/maps/model/BitmapDescriptor;";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((cluster == null) ? IntPtr.Zero : ((global::Java.Lang.Object)cluster).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // The returned local reference passes to the BitmapDescriptor wrapper, and a Java
                // null becomes a null result.
                return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.BitmapDescriptor>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::System.GC.KeepAlive(cluster);
            }
        }

        // Cached delegate for the getMarker(Cluster) callback.
        static Delegate? cb_getMarker_Lcom_google_maps_android_clustering_Cluster_;
#pragma warning disable 0169
        static Delegate GetGetMarker_Lcom_google_maps_android_clustering_Cluster_Handler()
        {
            if (cb_getMarker_Lcom_google_maps_android_clustering_Cluster_ is null)
                cb_getMarker_Lcom_google_maps_android_clustering_Cluster_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_GetMarker_Lcom_google_maps_android_clustering_Cluster_);
            return cb_getMarker_Lcom_google_maps_android_clustering_Cluster_;
        }

        // Java calls to getMarker with a Cluster argument come here on a managed subclass. This
        // overload is chosen on the Java side by signature, so it never receives a bare
        // ClusterItem.
        static IntPtr n_GetMarker_Lcom_google_maps_android_clustering_Cluster_(IntPtr jnienv, IntPtr native__this, IntPtr native_cluster)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var cluster = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ICluster>(native_cluster, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.GetMarker(cluster));
        }
#pragma warning restore 0169

        // Gets from Java the marker currently shown for a cluster. A cluster with no marker, or a
        // null cluster, yields whatever Java returns, which comes back as null when Java returns
        // null.
        [global::Android.Runtime.Register("getMarker", "(Lcom/google/maps/android/clustering/Cluster;)Lcom/google/android/gms/maps/model/Marker;", "GetGetMarker_Lcom_google_maps_android_clustering_Cluster_Handler")]
        public virtual unsafe global::Android.Gms.Maps.Model.Marker? GetMarker(global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster)
        {
            try
            {
                const string __id = "getMarker.(Lcom/google/maps/android/clustering/Cluster;)Lcom/google/android/gms/maps/model/Marker;";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((cluster == null) ? IntPtr.Zero : ((global::Java.Lang.Object)cluster).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::System.GC.KeepAlive(cluster);
            }
        }

        // Cached delegate for the getMarker(ClusterItem) callback. It is kept apart from the
        // Cluster overload because the two Java methods have different signatures.
        static Delegate? cb_getMarker_Lcom_google_maps_android_clustering_ClusterItem_;
#pragma warning disable 0169
        static Delegate GetGetMarker_Lcom_google_maps_android_clustering_ClusterItem_Handler()
        {
            if (cb_getMarker_Lcom_google_maps_android_clustering_ClusterItem_ is null)
                cb_getMarker_Lcom_google_maps_android_clustering_ClusterItem_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_GetMarker_Lcom_google_maps_android_clustering_ClusterItem_);
            return cb_getMarker_Lcom_google_maps_android_clustering_ClusterItem_;
        }

        // The item is wrapped as a plain Java.Lang.Object because the item type is generic. The
        // managed GetMarker overload taking Java.Lang.Object is the one called, never the ICluster
        // one.
        static IntPtr n_GetMarker_Lcom_google_maps_android_clustering_ClusterItem_(IntPtr jnienv, IntPtr native__this, IntPtr native_clusterItem)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // DoNotTransfer leaves the item reference with the Java caller. The wrapper only
            // borrows it for the length of the call.
            var clusterItem = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_clusterItem, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.GetMarker(clusterItem));
        }
#pragma warning restore 0169

        // Gets from Java the marker shown for a single item. The overload is picked by the
        // argument's static type when compiling, so a value typed as Java.Lang.Object goes here
        // and reaches the Java method that takes a ClusterItem.
        [global::Android.Runtime.Register("getMarker", "(Lcom/google/maps/android/clustering/ClusterItem;)Lcom/google/android/gms/maps/model/Marker;", "GetGetMarker_Lcom_google_maps_android_clustering_ClusterItem_Handler")]
        public virtual unsafe global::Android.Gms.Maps.Model.Marker? GetMarker(global::Java.Lang.Object? clusterItem)
        {
            // ToLocalJniHandle makes a new local reference, or IntPtr.Zero for null, that this
            // method owns and must delete. The typed parameters elsewhere only borrow their
            // wrapper's handle and delete nothing.
            var native_clusterItem = JNIEnv.ToLocalJniHandle(clusterItem);
            try
            {
                const string __id = "getMarker.(Lcom/google/maps/android/clustering/ClusterItem;)Lcom/google/android/gms/maps/model/Marker;";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_clusterItem);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deletes the local reference made before the call, so repeated calls do not fill
                // the JNI local reference table. KeepAlive then covers the managed wrapper until
                // this point.
                JNIEnv.DeleteLocalRef(native_clusterItem);
                global::System.GC.KeepAlive(clusterItem);
            }
        }

        // Cached delegate for the onAdd callback.
        static Delegate? cb_onAdd;
#pragma warning disable 0169
        static Delegate GetOnAddHandler()
        {
            if (cb_onAdd is null)
                cb_onAdd = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_OnAdd);
            return cb_onAdd;
        }

        // Java onAdd on a managed subclass is forwarded here to the virtual OnAdd. An override
        // that does not call the base never runs the Java onAdd.
        static void n_OnAdd(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnAdd();
        }

#pragma warning restore 0169

        // Calls the Java onAdd with no arguments. Whatever setup it performs happens in Java, and
        // this wrapper adds no state of its own.
        [global::Android.Runtime.Register("onAdd", "()V", "GetOnAddHandler")]
        public virtual unsafe void OnAdd()
        {
            const string __id = "onAdd.()V";
            // A null argument pointer matches the ()V signature: no arguments and no result.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        // Cached delegate for the onBeforeClusterItemRendered callback.
        static Delegate? cb_onBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_;
#pragma warning disable 0169
        static Delegate GetOnBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_Handler()
        {
            if (cb_onBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_ is null)
                cb_onBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_OnBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_);
            return cb_onBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_;
        }

        // Wraps the item, the MarkerOptions and the renderer around references the Java caller
        // owns. The MarkerOptions wrapper refers to the same Java object Java passed in, so
        // changes an override makes to it are visible to that Java caller.
        static void n_OnBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_(IntPtr jnienv, IntPtr native__this, IntPtr native_item, IntPtr native_markerOptions)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_item, JniHandleOwnership.DoNotTransfer)!;
            var markerOptions = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.MarkerOptions>(native_markerOptions, JniHandleOwnership.DoNotTransfer)!;
            __this.OnBeforeClusterItemRendered(item, markerOptions);
        }
#pragma warning restore 0169

        // Calls the Java hook that receives an item and the MarkerOptions for its marker.
        // Protected and virtual, so a subclass override gets first say over those options when
        // Java invokes the hook.
        [global::Android.Runtime.Register("onBeforeClusterItemRendered", "(Lcom/google/maps/android/clustering/ClusterItem;Lcom/google/android/gms/maps/model/MarkerOptions;)V", "GetOnBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_Handler")]
        protected virtual unsafe void OnBeforeClusterItemRendered(global::Java.Lang.Object? item, global::Android.Gms.Maps.Model.MarkerOptions? markerOptions)
        {
            // The generic item gets its own new local reference, because its type is
            // Java.Lang.Object and not a typed wrapper with a borrowed handle.
            var native_item = JNIEnv.ToLocalJniHandle(item);
            try
            {
                const string __id = "onBeforeClusterItemRendered.(Lcom/google/maps/android/clustering/ClusterItem;Lcom/google/android/gms/maps/model/MarkerOptions;)V";
                var __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_item);
                // The MarkerOptions lends its wrapper's handle and is only kept alive afterwards,
                // not deleted. Two ways of passing objects are mixed in one call here.
                __args[1] = new JniArgumentValue((markerOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object)markerOptions).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Only the reference created for the item is deleted. The borrowed MarkerOptions
                // handle belongs to its wrapper and must not be freed here.
                JNIEnv.DeleteLocalRef(native_item);
                global::System.GC.KeepAlive(item);
                global::System.GC.KeepAlive(markerOptions);
            }
        }

        // Cached delegate for the onBeforeClusterRendered callback.
        static Delegate? cb_onBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_;
#pragma warning disable 0169
        static Delegate GetOnBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_Handler()
        {
            if (cb_onBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_ is null)
                cb_onBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_OnBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_);
            return cb_onBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_;
        }

        // Java's onBeforeClusterRendered on a managed subclass arrives here with the cluster and
        // its MarkerOptions, both wrapped without taking ownership.
        static void n_OnBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_(IntPtr jnienv, IntPtr native__this, IntPtr native_cluster, IntPtr native_markerOptions)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var cluster = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ICluster>(native_cluster, JniHandleOwnership.DoNotTransfer)!;
            var markerOptions = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.MarkerOptions>(native_markerOptions, JniHandleOwnership.DoNotTransfer)!;
            __this.OnBeforeClusterRendered(cluster, markerOptions);
        }
#pragma warning restore 0169

        // Cluster counterpart of OnBeforeClusterItemRendered. Both arguments are typed wrappers,
        // so both are passed as borrowed handles and no local reference is created or deleted.
        [global::Android.Runtime.Register("onBeforeClusterRendered", "(Lcom/google/maps/android/clustering/Cluster;Lcom/google/android/gms/maps/model/MarkerOptions;)V", "GetOnBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_Handler")]
        protected virtual unsafe void OnBeforeClusterRendered(global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster, global::Android.Gms.Maps.Model.MarkerOptions? markerOptions)
        {
            try
            {
                const string __id = "onBeforeClusterRendered.(Lcom/google/maps/android/clustering/Cluster;Lcom/google/android/gms/maps/model/MarkerOptions;)V";
                var __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((cluster == null) ? IntPtr.Zero : ((global::Java.Lang.Object)cluster).Handle);
                __args[1] = new JniArgumentValue((markerOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object)markerOptions).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Both wrappers stay reachable until the Java call returns, because only their raw
                // handles were placed in the argument slots.
                global::System.GC.KeepAlive(cluster);
                global::System.GC.KeepAlive(markerOptions);
            }
        }

        // Cached delegate for the onClusterItemRendered callback.
        static Delegate? cb_onClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
        static Delegate GetOnClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_Handler()
        {
            if (cb_onClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_ is null)
                cb_onClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_OnClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_);
            return cb_onClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_;
        }

        // Forwards Java's onClusterItemRendered to the managed override with the item and the
        // Marker that Java made for it.
        static void n_OnClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_(IntPtr jnienv, IntPtr native__this, IntPtr native_clusterItem, IntPtr native_marker)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var clusterItem = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_clusterItem, JniHandleOwnership.DoNotTransfer)!;
            var marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker>(native_marker, JniHandleOwnership.DoNotTransfer)!;
            __this.OnClusterItemRendered(clusterItem, marker);
        }
#pragma warning restore 0169

        // Calls the Java hook that receives an item together with its rendered Marker. The item
        // travels as a new local reference and the marker as a borrowed handle.
        [global::Android.Runtime.Register("onClusterItemRendered", "(Lcom/google/maps/android/clustering/ClusterItem;Lcom/google/android/gms/maps/model/Marker;)V", "GetOnClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_Handler")]
        protected virtual unsafe void OnClusterItemRendered(global::Java.Lang.Object? clusterItem, global::Android.Gms.Maps.Model.Marker? marker)
        {
            var native_clusterItem = JNIEnv.ToLocalJniHandle(clusterItem);
            try
            {
                const string __id = "onClusterItemRendered.(Lcom/google/maps/android/clustering/ClusterItem;Lcom/google/android/gms/maps/model/Marker;)V";
                var __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_clusterItem);
                __args[1] = new JniArgumentValue((marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object)marker).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // The item's local reference is deleted before the KeepAlive calls. The order is
                // harmless because the Java call has already returned.
                JNIEnv.DeleteLocalRef(native_clusterItem);
                global::System.GC.KeepAlive(clusterItem);
                global::System.GC.KeepAlive(marker);
            }
        }

        // Cached delegate for the onClusterItemUpdated callback.
        static Delegate? cb_onClusterItemUpdated_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
        static Delegate GetOnClusterItemUpdated_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_Handler()
        {
            if (cb_onClusterItemUpdated_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_ is null)
                cb_onClusterItemUpdated_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_OnClusterItemUpdated_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_);
            return cb_onClusterItemUpdated_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_;
        }

        // Forwards Java's onClusterItemUpdated to the managed override. Its parameter is named
        // item, while the rendered hook calls its item clusterItem, but the two are handled the
        // same way.
        static void n_OnClusterItemUpdated_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_(IntPtr jnienv, IntPtr native__this, IntPtr native_item, IntPtr native_marker)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_item, JniHandleOwnership.DoNotTransfer)!;
            var marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker>(native_marker, JniHandleOwnership.DoNotTransfer)!;
            __this.OnClusterItemUpdated(item, marker);
        }
#pragma warning restore 0169

        // Calls the Java hook for an item whose existing marker is being updated. The marshalling
        // is the same as in OnClusterItemRendered: a new local reference for the item and a
        // borrowed handle for the marker.
        [global::Android.Runtime.Register("onClusterItemUpdated", "(Lcom/google/maps/android/clustering/ClusterItem;Lcom/google/android/gms/maps/model/Marker;)V", "GetOnClusterItemUpdated_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_Handler")]
        protected virtual unsafe void OnClusterItemUpdated(global::Java.Lang.Object? item, global::Android.Gms.Maps.Model.Marker? marker)
        {
            var native_item = JNIEnv.ToLocalJniHandle(item);
            try
            {
                const string __id = "onClusterItemUpdated.(Lcom/google/maps/android/clustering/ClusterItem;Lcom/google/android/gms/maps/model/Marker;)V";
                var __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_item);
                __args[1] = new JniArgumentValue((marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object)marker).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_item);
                global::System.GC.KeepAlive(item);
                global::System.GC.KeepAlive(marker);
            }
        }

        // Cached delegate for the onClusterRendered callback.
        static Delegate? cb_onClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
        static Delegate GetOnClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_Handler()
        {
            if (cb_onClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_ is null)
                cb_onClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_OnClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_);
            return cb_onClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_;
        }

        // Java's onClusterRendered on a managed subclass comes here with a cluster and its
        // rendered Marker.
        static void n_OnClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_(IntPtr jnienv, IntPtr native__this, IntPtr native_cluster, IntPtr native_marker)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var cluster = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ICluster>(native_cluster, JniHandleOwnership.DoNotTransfer)!;
            var marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker>(native_marker, JniHandleOwnership.DoNotTransfer)!;
            __this.OnClusterRendered(cluster, marker);
        }
#pragma warning restore 0169

        // Calls the Java hook for a cluster whose marker has been rendered. Both arguments are
        // typed wrappers passed as borrowed handles.
        [global::Android.Runtime.Register("onClusterRendered", "(Lcom/google/maps/android/clustering/Cluster;Lcom/google/android/gms/maps/model/Marker;)V", "GetOnClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_Handler")]
        protected virtual unsafe void OnClusterRendered(global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster, global::Android.Gms.Maps.Model.Marker? marker)
        {
            try
            {
                const string __id = "onClusterRendered.(Lcom/google/maps/android/clustering/Cluster;Lcom/google/android/gms/maps/model/Marker;)V";
                var __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((cluster == null) ? IntPtr.Zero : ((global::Java.Lang.Object)cluster).Handle);
                __args[1] = new JniArgumentValue((marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object)marker).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(cluster);
                global::System.GC.KeepAlive(marker);
            }
        }

        // Cached delegate for the onClusterUpdated callback.
        static Delegate? cb_onClusterUpdated_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
        static Delegate GetOnClusterUpdated_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_Handler()
        {
            if (cb_onClusterUpdated_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_ is null)
                cb_onClusterUpdated_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_OnClusterUpdated_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_);
            return cb_onClusterUpdated_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_;
        }

        // Forwards Java's onClusterUpdated to the managed override with the cluster and its
        // existing Marker.
        static void n_OnClusterUpdated_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_(IntPtr jnienv, IntPtr native__this, IntPtr native_cluster, IntPtr native_marker)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var cluster = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ICluster>(native_cluster, JniHandleOwnership.DoNotTransfer)!;
            var marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker>(native_marker, JniHandleOwnership.DoNotTransfer)!;
            __this.OnClusterUpdated(cluster, marker);
        }
#pragma warning restore 0169

        // Calls the Java hook for a cluster whose existing marker is being updated. The
        // marshalling matches OnClusterRendered exactly.
        [global::Android.Runtime.Register("onClusterUpdated", "(Lcom/google/maps/android/clustering/Cluster;Lcom/google/android/gms/maps/model/Marker;)V", "GetOnClusterUpdated_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_Handler")]
        protected virtual unsafe void OnClusterUpdated(global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster, global::Android.Gms.Maps.Model.Marker? marker)
        {
            try
            {
                const string __id = "onClusterUpdated.(Lcom/google/maps/android/clustering/Cluster;Lcom/google/android/gms/maps/model/Marker;)V";
                var __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((cluster == null) ? IntPtr.Zero : ((global::Java.Lang.Object)cluster).Handle);
                __args[1] = new JniArgumentValue((marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object)marker).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(cluster);
                global::System.GC.KeepAlive(marker);
            }
        }

        // Cached delegate for the onClustersChanged callback. Its Action takes one handle, for the
        // java.util.Set.
        static Delegate? cb_onClustersChanged_Ljava_util_Set_;
#pragma warning disable 0169
        static Delegate GetOnClustersChanged_Ljava_util_Set_Handler()
        {
            if (cb_onClustersChanged_Ljava_util_Set_ is null)
                cb_onClustersChanged_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnClustersChanged_Ljava_util_Set_);
            return cb_onClustersChanged_Ljava_util_Set_;
        }

        // Java calls with a java.util.Set come here. The set is wrapped as a managed JavaSet over
        // the same Java set, so reading it reads the Java collection through JNI.
        static void n_OnClustersChanged_Ljava_util_Set_(IntPtr jnienv, IntPtr native__this, IntPtr native_clusters)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // DoNotTransfer leaves the set reference with the Java caller. A Java null set reaches
            // the override as null despite the null-forgiving mark.
            var clusters = global::Android.Runtime.JavaSet.FromJniHandle(native_clusters, JniHandleOwnership.DoNotTransfer)!;
            __this.OnClustersChanged(clusters);
        }
#pragma warning restore 0169

        // Passes a collection of clusters to the Java onClustersChanged, which expects a
        // java.util.Set. The managed parameter is a non-generic ICollection, so nothing at compile
        // time checks that its elements are clusters.
        [global::Android.Runtime.Register("onClustersChanged", "(Ljava/util/Set;)V", "GetOnClustersChanged_Ljava_util_Set_Handler")]
        public virtual unsafe void OnClustersChanged(global::System.Collections.ICollection? clusters)
        {
            // JavaSet.ToLocalJniHandle turns the collection into a java.util.Set local reference
            // that this method owns. A null collection gives IntPtr.Zero.
            var native_clusters = global::Android.Runtime.JavaSet.ToLocalJniHandle(clusters);
            try
            {
                const string __id = "onClustersChanged.(Ljava/util/Set;)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_clusters);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Deletes the set reference created above, whether or not the Java call threw, and
                // then keeps the managed collection alive until this point.
                JNIEnv.DeleteLocalRef(native_clusters);
                global::System.GC.KeepAlive(clusters);
            }
        }

        // Cached delegate for the onRemove callback.
        static Delegate? cb_onRemove;
#pragma warning disable 0169
        static Delegate GetOnRemoveHandler()
        {
            if (cb_onRemove is null)
                cb_onRemove = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_OnRemove);
            return cb_onRemove;
        }

        // Java's onRemove on a managed subclass is forwarded to the virtual OnRemove, the
        // counterpart of n_OnAdd.
        static void n_OnRemove(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnRemove();
        }

#pragma warning restore 0169

        // Calls the Java onRemove with no arguments. As with OnAdd, an override that does not call
        // the base skips the Java behaviour.
        [global::Android.Runtime.Register("onRemove", "()V", "GetOnRemoveHandler")]
        public virtual unsafe void OnRemove()
        {
            const string __id = "onRemove.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        // Cached delegate for the setAnimation callback. Its Action carries a bool.
        static Delegate? cb_setAnimation_Z;
#pragma warning disable 0169
        static Delegate GetSetAnimation_ZHandler()
        {
            if (cb_setAnimation_Z is null)
                cb_setAnimation_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetAnimation_Z);
            return cb_setAnimation_Z;
        }

        // Forwards the boolean from Java to the managed SetAnimation. An override sees each value
        // Java passes.
        static void n_SetAnimation_Z(IntPtr jnienv, IntPtr native__this, bool animate)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetAnimation(animate);
        }
#pragma warning restore 0169

        // Passes the animation flag to the Java setAnimation with signature (Z)V. Z is the JNI
        // code for boolean, so a managed bool crosses as a JNI boolean.
        [global::Android.Runtime.Register("setAnimation", "(Z)V", "GetSetAnimation_ZHandler")]
        public virtual unsafe void SetAnimation(bool animate)
        {
            const string __id = "setAnimation.(Z)V";
            var __args = stackalloc JniArgumentValue[1];
            // A bool needs no reference handling, so there is no try and finally here.
            __args[0] = new JniArgumentValue(animate);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        // Cached delegate for the setOnClusterClickListener callback.
        static Delegate? cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_;
#pragma warning disable 0169
        static Delegate GetSetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_Handler()
        {
            if (cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_ is null)
                cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_);
            return cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_;
        }

        // Wraps the listener Java passed as the binding's IOnClusterClickListener interface and
        // forwards it to the managed override.
        static void n_SetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterClickListener>(native_listener, JniHandleOwnership.DoNotTransfer)!;
            __this.SetOnClusterClickListener(listener);
        }
#pragma warning restore 0169

        // Hands a cluster click listener to the Java renderer, and null passes a Java null. The
        // KeepAlive below lasts only for the call; afterwards only the Java renderer's hold on the
        // listener's Java peer keeps a managed listener reachable.
        [global::Android.Runtime.Register("setOnClusterClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterClickListener;)V", "GetSetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_Handler")]
        public virtual unsafe void SetOnClusterClickListener(global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterClickListener? listener)
        {
            try
            {
                const string __id = "setOnClusterClickListener.(Lcom/google/maps/android/clustering/ClusterManager$OnClusterClickListener;)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // The listener's raw handle is in the argument slot, so the wrapper must stay
                // reachable until InvokeVirtualVoidMethod returns.
                global::System.GC.KeepAlive(listener);
            }
        }

        // Cached delegate for the setOnClusterInfoWindowClickListener callback.
        static Delegate? cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_;
#pragma warning disable 0169
        static Delegate GetSetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_Handler()
        {
            if (cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_ is null)
                cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_);
            return cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_;
        }

        // Forwards a Java-supplied info window click listener to the managed override, wrapped as
        // IOnClusterInfoWindowClickListener.
        static void n_SetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowClickListener>(native_listener, JniHandleOwnership.DoNotTransfer)!;
            __this.SetOnClusterInfoWindowClickListener(listener);
        }
#pragma warning restore 0169

        // Hands the renderer a listener for clicks on a cluster's info window. It is marshalled
        // like SetOnClusterClickListener: a borrowed handle, or IntPtr.Zero for null.
        [global::Android.Runtime.Register("setOnClusterInfoWindowClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowClickListener;)V", "GetSetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_Handler")]
        public virtual unsafe void SetOnClusterInfoWindowClickListener(global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowClickListener? listener)
        {
            try
            {
                const string __id = "setOnClusterInfoWindowClickListener.(Lcom/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowClickListener;)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(listener);
            }
        }

        // Cached delegate for the setOnClusterInfoWindowLongClickListener callback.
        static Delegate? cb_setOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_;
#pragma warning disable 0169
        static Delegate GetSetOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_Handler()
        {
            if (cb_setOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_ is null)
                cb_setOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_);
            return cb_setOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_;
        }

        // Forwards a Java-supplied long click listener to the managed override without taking
        // ownership of its reference.
        static void n_SetOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowLongClickListener>(native_listener, JniHandleOwnership.DoNotTransfer)!;
            __this.SetOnClusterInfoWindowLongClickListener(listener);
        }
#pragma warning restore 0169

        // Hands the renderer a long click listener for cluster info windows. A null value becomes
        // a Java null.
        [global::Android.Runtime.Register("setOnClusterInfoWindowLongClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowLongClickListener;)V", "GetSetOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_Handler")]
        public virtual unsafe void SetOnClusterInfoWindowLongClickListener(global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowLongClickListener? listener)
        {
            try
            {
                const string __id = "setOnClusterInfoWindowLongClickListener.(Lcom/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowLongClickListener;)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(listener);
            }
        }

        // Cached delegate for the setOnClusterItemClickListener callback.
        static Delegate? cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_;
#pragma warning disable 0169
        static Delegate GetSetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_Handler()
        {
            if (cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_ is null)
                cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_);
            return cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_;
        }

        // Item-level counterpart of the cluster click callback, wrapping the listener as
        // IOnClusterItemClickListener.
        static void n_SetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemClickListener>(native_listener, JniHandleOwnership.DoNotTransfer)!;
            __this.SetOnClusterItemClickListener(listener);
        }
#pragma warning restore 0169

        // Hands the renderer a listener for clicks on single items. The listener interfaces are
        // distinct types, so a cluster listener cannot be passed here by mistake.
        [global::Android.Runtime.Register("setOnClusterItemClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemClickListener;)V", "GetSetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_Handler")]
        public virtual unsafe void SetOnClusterItemClickListener(global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemClickListener? listener)
        {
            try
            {
                const string __id = "setOnClusterItemClickListener.(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemClickListener;)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(listener);
            }
        }

        // Cached delegate for the setOnClusterItemInfoWindowClickListener callback.
        static Delegate? cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_;
#pragma warning disable 0169
        static Delegate GetSetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_Handler()
        {
            if (cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_ is null)
                cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_);
            return cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_;
        }

        // Forwards a Java-supplied item info window click listener to the managed override.
        static void n_SetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener>(native_listener, JniHandleOwnership.DoNotTransfer)!;
            __this.SetOnClusterItemInfoWindowClickListener(listener);
        }
#pragma warning restore 0169

        // Hands the renderer a listener for clicks on an item's info window, passed as a borrowed
        // handle that stays alive for the call.
        [global::Android.Runtime.Register("setOnClusterItemInfoWindowClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowClickListener;)V", "GetSetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_Handler")]
        public virtual unsafe void SetOnClusterItemInfoWindowClickListener(global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener? listener)
        {
            try
            {
                const string __id = "setOnClusterItemInfoWindowClickListener.(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowClickListener;)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(listener);
            }
        }

        // Cached delegate for the setOnClusterItemInfoWindowLongClickListener callback.
        static Delegate? cb_setOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_;
#pragma warning disable 0169
        static Delegate GetSetOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_Handler()
        {
            if (cb_setOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_ is null)
                cb_setOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_);
            return cb_setOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_;
        }

        // Forwards a Java-supplied item info window long click listener to the managed override.
        static void n_SetOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowLongClickListener>(native_listener, JniHandleOwnership.DoNotTransfer)!;
            __this.SetOnClusterItemInfoWindowLongClickListener(listener);
        }
#pragma warning restore 0169

        // Hands the renderer a long click listener for item info windows. Like the other listener
        // setters, it returns nothing and leaves storing the listener to Java.
        [global::Android.Runtime.Register("setOnClusterItemInfoWindowLongClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowLongClickListener;)V", "GetSetOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_Handler")]
        public virtual unsafe void SetOnClusterItemInfoWindowLongClickListener(global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowLongClickListener? listener)
        {
            try
            {
                const string __id = "setOnClusterItemInfoWindowLongClickListener.(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowLongClickListener;)V";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(listener);
            }
        }

        // Cached delegate for the shouldRenderAsCluster callback. Its Func returns bool.
        static Delegate? cb_shouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_;
#pragma warning disable 0169
        static Delegate GetShouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_Handler()
        {
            if (cb_shouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_ is null)
                cb_shouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>)n_ShouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_);
            return cb_shouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_;
        }

        // Lets Java ask a managed subclass whether a cluster should be drawn as a cluster. The
        // override's bool goes back to Java as the method result.
        static bool n_ShouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_(IntPtr jnienv, IntPtr native__this, IntPtr native_cluster)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var cluster = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ICluster>(native_cluster, JniHandleOwnership.DoNotTransfer)!;
            return __this.ShouldRenderAsCluster(cluster);
        }
#pragma warning restore 0169

        // Asks the Java renderer whether a cluster is drawn as one cluster marker, using signature
        // (Lcom/google/maps/android/clustering/Cluster;)Z, which takes a Cluster and returns a
        // boolean. An override changes the answer Java code receives.
        [global::Android.Runtime.Register("shouldRenderAsCluster", "(Lcom/google/maps/android/clustering/Cluster;)Z", "GetShouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_Handler")]
        protected virtual unsafe bool ShouldRenderAsCluster(global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster)
        {
            try
            {
                const string __id = "shouldRenderAsCluster.(Lcom/google/maps/android/clustering/Cluster;)Z";
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((cluster == null) ? IntPtr.Zero : ((global::Java.Lang.Object)cluster).Handle);
                // InvokeVirtualBooleanMethod returns the Java boolean as a managed bool. A null
                // cluster is still sent, as a Java null.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(cluster);
            }
        }
        // Per-type member table built from the Java class name and this managed type. It resolves
        // and caches the class reference and the method IDs looked up by each __id string. Every
        // wrapper, class_ref and the threshold properties read from it, and as a static readonly
        // field it exists before any instance is made.
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/google/maps/android/clustering/view/DefaultClusterRenderer", typeof(DefaultClusterRenderer));
    }
}
