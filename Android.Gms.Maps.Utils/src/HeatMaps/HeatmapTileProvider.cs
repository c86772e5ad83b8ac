/*
 * Wraps the Java heat-map tile provider and its builder so that .NET code can configure one and
 * request tiles through JNI. Each public method packs its arguments into a stack array of JNI
 * values and calls the Java method of the same name and signature through the shared peer-member
 * table; returned Java references are wrapped as managed objects. The static n_ methods run the
 * other way, when Java calls a method: they find the managed peer and forward to the virtual .NET
 * method, and each Get…Handler method creates the delegate for one of them on first use and caches
 * it. Typical use chains builder calls, such as new
 * Builder().Data(points).Radius(30).Opacity(0.5).Build(), then hands the provider to a tile
 * overlay, which calls GetTile for each visible tile.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Java.Interop;

namespace Android.Gms.Maps.Utils.HeatMaps
{
    //
    // Summary:
    //     A tile provider that creates heat maps. This allows the user to build a tile
    //     overlay out of a collection of latlng points.
    [Register("com/google/maps/android/heatmaps/HeatmapTileProvider", DoNotGenerateAcw = true)]
    public class HeatmapTileProvider : Java.Lang.Object, ITileProvider, IJavaObject, IDisposable, IJavaPeerable
    {
        //
        // Summary:
        //     Default heat map gradient
        [Register("DEFAULT_GRADIENT")]
        public static Gradient DefaultGradient => GetObject<Gradient>(_members.StaticFields.GetObjectValue("DEFAULT_GRADIENT.Lcom/google/maps/android/heatmaps/Gradient;").Handle, JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// Opacity used when none is set; a value in the 0 to 1 range that SetOpacity describes. As
        /// a C# const, 0.7 is copied into the assemblies that read it, so changing it here needs
        /// those callers rebuilt.
        /// </summary>
        [Register("DEFAULT_OPACITY")]
        public const double DefaultOpacity = 0.7;

        /// <summary>
        /// Radius of each point used when none is set, matching the default of 20 named in the
        /// Builder's Radius summary; as a const it is copied into calling assemblies the same way.
        /// </summary>
        [Register("DEFAULT_RADIUS")]
        public const int DefaultRadius = 20;

        /// <summary>
        /// JNI handle of the Java class, taken from the shared peer-member table so every lookup
        /// uses the same class reference.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Hands the base Java.Lang.Object the peer-member table for this class, so member lookups
        /// on this instance resolve against the Java heat-map provider class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// Reports the Java class from the same table as JniPeerMembers, so the two cannot name
        /// different classes.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Reports the managed type recorded in the peer-member table, which is this class as
        /// passed to the table's constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether this wrapper takes over
        /// the given reference or only borrows it. GetObject uses this path when a Java reference,
        /// such as the result of Builder.Build, must be turned into a managed object.
        /// </summary>
        protected HeatmapTileProvider(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached delegate for n_GetTile_III; it stays null until the handler method is first asked
        /// for it.
        /// </summary>
        private static Delegate cb_getTile_III;
        /// <summary>
        /// Named in the Register attribute on GetTile; it builds the delegate once with
        /// JNINativeWrapper and returns the same instance on every later call.
        /// </summary>
        private static Delegate GetGetTile_IIIHandler()
        {
            if (cb_getTile_III == null)
                cb_getTile_III = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, int, int, IntPtr>)n_GetTile_III);
            return cb_getTile_III;
        }

        /// <summary>
        /// Entry point used when Java invokes getTile on an object backed by a managed peer. It
        /// looks up the peer without taking ownership of the borrowed this reference, calls the
        /// virtual GetTile, and returns the result to Java as a new local reference.
        /// </summary>
        private static IntPtr n_GetTile_III(IntPtr jnienv, IntPtr native__this, int x, int y, int zoom)
        {
            return JNIEnv.ToLocalJniHandle(GetObject<HeatmapTileProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetTile(x, y, zoom));
        }

        //
        // Summary:
        //     Builds a tile for a requested tile coordinate.
        //
        // Parameters:
        //   x:
        //     X of point tile
        //
        //   y:
        //     Y of point tile
        //
        //   zoom:
        //     Zoom level of point tile
        //
        // Returns:
        //     The generated tile
        [Register("getTile", "(III)Lcom/google/android/gms/maps/model/Tile;", "GetGetTile_IIIHandler")]
        public virtual unsafe Tile GetTile(int x, int y, int zoom)
        {
            // Three slots filled in the order x, y, zoom to match the (III) signature; a wrong
            // order would silently swap tile coordinates.
            JniArgumentValue* ptr = stackalloc JniArgumentValue[3];
            ptr[0] = new JniArgumentValue(x);
            ptr[1] = new JniArgumentValue(y);
            ptr[2] = new JniArgumentValue(zoom);
            // Calls Java getTile by name and signature. TransferLocalRef makes the new Tile
            // wrapper own the returned local reference, so nothing else has to release it.
            return GetObject<Tile>(_members.InstanceMethods.InvokeVirtualObjectMethod("getTile.(III)Lcom/google/android/gms/maps/model/Tile;", this, ptr).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for the setData entry point, created on first request.
        /// </summary>
        private static Delegate cb_setData_Ljava_util_Collection_;
        /// <summary>
        /// Named by the Register attribute on SetData; builds and caches the delegate for
        /// n_SetData_Ljava_util_Collection_.
        /// </summary>
        private static Delegate GetSetData_Ljava_util_Collection_Handler()
        {
            if (cb_setData_Ljava_util_Collection_ == null)
                cb_setData_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetData_Ljava_util_Collection_);
            return cb_setData_Ljava_util_Collection_;
        }

        /// <summary>
        /// Single table per class that resolves and caches Java method IDs by their
        /// "name.signature" keys. The JNI class name here must match the Register attribute on the
        /// class, or every lookup in this class would fail.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/google/maps/android/heatmaps/HeatmapTileProvider", typeof(HeatmapTileProvider));

        /// <summary>
        /// Entry point used when Java calls setData on an object backed by a managed peer.
        /// </summary>
        private static void n_SetData_Ljava_util_Collection_(IntPtr jnienv, IntPtr native__this, IntPtr native_data)
        {
            // Wraps the Java collection handle as a managed ICollection of LatLng without taking
            // ownership, because the reference belongs to the caller on the Java side.
            global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.LatLng> data = (global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.LatLng>)global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.LatLng>.FromJniHandle(native_data, JniHandleOwnership.DoNotTransfer);
            // Finds the managed object for the Java this reference, then forwards to the virtual
            // SetData.
            HeatmapTileProvider __this = global::Java.Lang.Object.GetObject<HeatmapTileProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetData(data);
        }

        /// <summary>
        /// Cached delegate for the setGradient entry point.
        /// </summary>
        private static Delegate cb_setGradient_Lcom_google_maps_android_heatmaps_Gradient_;
        /// <summary>
        /// Named by the Register attribute on SetGradient; creates the delegate once and returns it
        /// afterwards.
        /// </summary>
        private static Delegate GetSetGradient_Lcom_google_maps_android_heatmaps_Gradient_Handler()
        {
            if (cb_setGradient_Lcom_google_maps_android_heatmaps_Gradient_ == null)
                cb_setGradient_Lcom_google_maps_android_heatmaps_Gradient_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetGradient_Lcom_google_maps_android_heatmaps_Gradient_);
            return cb_setGradient_Lcom_google_maps_android_heatmaps_Gradient_;
        }

        /// <summary>
        /// Entry point used when Java calls setGradient on an object backed by a managed peer.
        /// </summary>
        private static void n_SetGradient_Lcom_google_maps_android_heatmaps_Gradient_(IntPtr jnienv, IntPtr native__this, IntPtr native_gradient)
        {
            HeatmapTileProvider __this = GetObject<HeatmapTileProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming gradient reference without ownership before passing it to the
            // virtual SetGradient.
            Gradient gradient = GetObject<Gradient>(native_gradient, JniHandleOwnership.DoNotTransfer);
            __this.SetGradient(gradient);
        }

        /// <summary>
        /// Cached delegate for the setMaxIntensity entry point.
        /// </summary>
        private static Delegate cb_setMaxIntensity_D;
        /// <summary>
        /// Named by the Register attribute on SetMaxIntensity; creates the delegate on first use.
        /// </summary>
        private static Delegate GetSetMaxIntensity_DHandler()
        {
            if (cb_setMaxIntensity_D == null)
                cb_setMaxIntensity_D = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, double>)n_SetMaxIntensity_D);
            return cb_setMaxIntensity_D;
        }

        /// <summary>
        /// Forwards a Java call to setMaxIntensity to the managed peer; the double needs no
        /// conversion.
        /// </summary>
        private static void n_SetMaxIntensity_D(IntPtr jnienv, IntPtr native__this, double intensity)
        {
            GetObject<HeatmapTileProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetMaxIntensity(intensity);
        }

        /// <summary>
        /// Cached delegate for the setOpacity entry point.
        /// </summary>
        private static Delegate cb_setOpacity_D;
        /// <summary>
        /// Named by the Register attribute on SetOpacity; creates the delegate on first use.
        /// </summary>
        private static Delegate GetSetOpacity_DHandler()
        {
            if (cb_setOpacity_D == null)
                cb_setOpacity_D = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, double>)n_SetOpacity_D);
            return cb_setOpacity_D;
        }

        /// <summary>
        /// Forwards a Java call to setOpacity to the managed peer with the double unchanged.
        /// </summary>
        private static void n_SetOpacity_D(IntPtr jnienv, IntPtr native__this, double opacity)
        {
            GetObject<HeatmapTileProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetOpacity(opacity);
        }

        /// <summary>
        /// Cached delegate for the setRadius entry point.
        /// </summary>
        private static Delegate cb_setRadius_I;
        /// <summary>
        /// Named by the Register attribute on SetRadius; creates the delegate on first use.
        /// </summary>
        private static Delegate GetSetRadius_IHandler()
        {
            if (cb_setRadius_I == null)
                cb_setRadius_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetRadius_I);
            return cb_setRadius_I;
        }

        /// <summary>
        /// Forwards a Java call to setRadius to the managed peer with the int unchanged.
        /// </summary>
        private static void n_SetRadius_I(IntPtr jnienv, IntPtr native__this, int radius)
        {
            GetObject<HeatmapTileProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetRadius(radius);
        }

        //
        // Summary:
        //     Changes the input points in the tile provider.
        //
        // Parameters:
        //   data:
        //     Collection of LatLng points to represent in the heatmap
        [Register("setData", "(Ljava/util/Collection;)V", "GetSetData_Ljava_util_Collection_Handler")]
        public virtual unsafe void SetData(ICollection<LatLng> data)
        {
            // Turns the managed collection into a Java collection and returns a local reference to
            // it. That reference is released in the finally block, even if the Java call throws.
            IntPtr intPtr = JavaCollection<LatLng>.ToLocalJniHandle(data);
            try
            {
                // One slot holds the collection reference, matching the single parameter in the
                // (Ljava/util/Collection;)V signature.
                JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
                ptr[0] = new JniArgumentValue(intPtr);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setData.(Ljava/util/Collection;)V", this, ptr);
            }
            finally
            {
                // Deletes the local reference made above, so repeated calls do not build up JNI
                // local references. KeepAlive keeps data reachable until the Java call has
                // returned.
                JNIEnv.DeleteLocalRef(intPtr);
                GC.KeepAlive(data);
            }
        }

        //
        // Summary:
        //     Changes the gradient of the heat map.
        //
        // Parameters:
        //   gradient:
        //     Gradient used for the colors of the heat map
        [Register("setGradient", "(Lcom/google/maps/android/heatmaps/Gradient;)V", "GetSetGradient_Lcom_google_maps_android_heatmaps_Gradient_Handler")]
        public virtual unsafe void SetGradient(Gradient gradient)
        {
            // The try block exists only so that KeepAlive in finally still runs when the Java call
            // throws.
            try
            {
                JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
                // A null gradient is passed to Java as a null reference, not dereferenced; what
                // Java does with null depends on the Java setter.
                ptr[0] = new JniArgumentValue(gradient == null ? IntPtr.Zero : gradient.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setGradient.(Lcom/google/maps/android/heatmaps/Gradient;)V", this, ptr);
            }
            finally
            {
                // Keeps the gradient wrapper from being collected, which would release its handle,
                // while Java is still using it.
                GC.KeepAlive(gradient);
            }
        }

        //
        // Summary:
        //     An absolute value to cap the intensity at.
        //
        // Parameters:
        //   intensity:
        //     Cap at which color is calculated for heatmap
        [Register("setMaxIntensity", "(D)V", "GetSetMaxIntensity_DHandler")]
        public virtual unsafe void SetMaxIntensity(double intensity)
        {
            // Primitive double argument: no JNI reference is made, so there is nothing to release
            // and no try/finally is needed.
            JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
            ptr[0] = new JniArgumentValue(intensity);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setMaxIntensity.(D)V", this, ptr);
        }

        //
        // Summary:
        //     Changes the opacity of the heat map.
        //
        // Parameters:
        //   opacity:
        //     Opacity of the heat map, a value between 0 and 1, where 0 is fully transparent
        //     and 1 is fully opaque.
        [Register("setOpacity", "(D)V", "GetSetOpacity_DHandler")]
        public virtual unsafe void SetOpacity(double opacity)
        {
            // Opacity is passed through unchanged; no range check happens on the managed side.
            JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
            ptr[0] = new JniArgumentValue(opacity);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setOpacity.(D)V", this, ptr);
        }

        //
        // Summary:
        //     Changes the radius of the display area of each data point.
        //
        // Parameters:
        //   radius:
        //     Radius of tiles to represent points such as LatLng and WeightedLatLng
        [Register("setRadius", "(I)V", "GetSetRadius_IHandler")]
        public virtual unsafe void SetRadius(int radius)
        {
            // Radius is passed as a plain int with no managed-side check; DefaultRadius above
            // holds the default of 20.
            JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
            ptr[0] = new JniArgumentValue(radius);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setRadius.(I)V", this, ptr);
        }

        /// <summary>
        /// Cached delegate for the setWeightedData entry point.
        /// </summary>
        private static Delegate cb_setWeightedData_Ljava_util_Collection_;
        /// <summary>
        /// Named by the Register attribute on SetWeightedData; creates the delegate on first use.
        /// </summary>
        private static Delegate GetSetWeightedData_Ljava_util_Collection_Handler()
        {
            if (cb_setWeightedData_Ljava_util_Collection_ == null)
                cb_setWeightedData_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetWeightedData_Ljava_util_Collection_);
            return cb_setWeightedData_Ljava_util_Collection_;
        }

        /// <summary>
        /// Entry point used when Java calls setWeightedData; wraps the borrowed collection and the
        /// this reference, then forwards to the virtual method.
        /// </summary>
        private static void n_SetWeightedData_Ljava_util_Collection_(IntPtr jnienv, IntPtr native__this, IntPtr native_data)
        {
            ICollection<WeightedLatLng> data = JavaCollection<WeightedLatLng>.FromJniHandle(native_data, JniHandleOwnership.DoNotTransfer);
            HeatmapTileProvider __this = GetObject<HeatmapTileProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetWeightedData(data);
        }

        //
        // Summary:
        //     Changes the input points in the tile provider to weighted coordinates.
        //
        // Parameters:
        //   data:
        //     A collection of WeightedLatLng to be represented in heatmap
        [Register("setWeightedData", "(Ljava/util/Collection;)V", "GetSetWeightedData_Ljava_util_Collection_Handler")]
        public virtual unsafe void SetWeightedData(ICollection<WeightedLatLng> data)
        {
            // Same conversion and cleanup as SetData, but the elements are WeightedLatLng. The
            // Java method name is what selects weighted data, since both methods share the
            // Collection signature.
            IntPtr intPtr = JavaCollection<WeightedLatLng>.ToLocalJniHandle(data);
            try
            {
                JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
                ptr[0] = new JniArgumentValue(intPtr);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setWeightedData.(Ljava/util/Collection;)V", this, ptr);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(intPtr);
                GC.KeepAlive(data);
            }
        }

        //
        // Summary:
        //     Builder with which to build instances of HeatmapTileProvider.
        [Register("com/google/maps/android/heatmaps/HeatmapTileProvider$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object
        {
            /// <summary>
            /// JNI handle of the Java builder class, taken from the Builder's own peer-member
            /// table, which is separate from the outer class's table.
            /// </summary>
            internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            /// <summary>
            /// Gives the base object the Builder's member table, so lookups resolve against the
            /// Java builder class and not the outer provider class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

            /// <summary>
            /// Java builder class taken from the same table as JniPeerMembers, keeping the two
            /// consistent.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            /// <summary>
            /// Managed type recorded for the builder's member table.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// Wraps an existing Java builder; Data, Gradient and the other chained methods reach
            /// this constructor through GetObject when they wrap the builder that Java returns.
            /// </summary>
            protected Builder(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            //
            // Summary:
            //     Constructor for default builder.
            [Register(".ctor", "()V", "")]
            public Builder()
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // The handle can already be set when this object is being made for an existing
                // Java instance. Only when it is still zero is a new Java Builder created here.
                if (base.Handle == IntPtr.Zero)
                {
                    // Allocates the Java object for this managed type using the no-argument
                    // constructor signature.
                    JniObjectReference jniObjectReference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                    // Attaches the new reference to this wrapper, taking ownership of the local
                    // reference, before the Java constructor is finished in the next step.
                    SetHandle(jniObjectReference.Handle, JniHandleOwnership.TransferLocalRef);
                    // Runs the Java ()V constructor on the object that is now tied to this
                    // wrapper.
                    _members.InstanceMethods.FinishCreateInstance("()V", this, null);
                }
            }

            /// <summary>
            /// Cached delegate for the build entry point.
            /// </summary>
            private static Delegate cb_build;
            /// <summary>
            /// Named by the Register attribute on Build; creates the delegate on first use.
            /// </summary>
            private static Delegate GetBuildHandler()
            {
                if (cb_build == null)
                    cb_build = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_Build);
                return cb_build;
            }

            /// <summary>
            /// Entry point used when Java calls build on a builder backed by a managed peer;
            /// returns the provider to Java as a new local reference.
            /// </summary>
            private static IntPtr n_Build(IntPtr jnienv, IntPtr native__this)
            {
                return JNIEnv.ToLocalJniHandle(GetObject<HeatmapTileProvider.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Build());
            }

            //
            // Summary:
            //     Builds the heat map tile provider with the specified parameters
            //
            // Returns:
            //     A configured Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider
            [Register("build", "()Lcom/google/maps/android/heatmaps/HeatmapTileProvider;", "GetBuildHandler")]
            public virtual unsafe HeatmapTileProvider Build()
            {
                // build takes no arguments, so a null argument pointer is passed. The returned
                // provider reference is owned by the new wrapper through TransferLocalRef.
                return GetObject<HeatmapTileProvider>(_members.InstanceMethods.InvokeVirtualObjectMethod("build.()Lcom/google/maps/android/heatmaps/HeatmapTileProvider;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Cached delegate for the data entry point.
            /// </summary>
            private static Delegate cb_data_Ljava_util_Collection_;
            /// <summary>
            /// Named by the Register attribute on Data; creates the delegate on first use.
            /// </summary>
            private static Delegate GetData_Ljava_util_Collection_Handler()
            {
                if (cb_data_Ljava_util_Collection_ == null)
                    cb_data_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_Data_Ljava_util_Collection_);
                return cb_data_Ljava_util_Collection_;
            }

            /// <summary>
            /// Builder-specific member table keyed by the nested Java class name with its $Builder
            /// suffix; it must match the Register attribute on this class.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/google/maps/android/heatmaps/HeatmapTileProvider$Builder", typeof(HeatmapTileProvider.Builder));

            /// <summary>
            /// Entry point used when Java calls data on a builder backed by a managed peer. It
            /// wraps the borrowed collection, calls the virtual Data, and returns the resulting
            /// builder as a local reference.
            /// </summary>
            private static IntPtr n_Data_Ljava_util_Collection_(IntPtr jnienv, IntPtr native__this, IntPtr native_val)
            {
                HeatmapTileProvider.Builder @object = (Builder)global::Java.Lang.Object.GetObject<HeatmapTileProvider.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.LatLng> val = (global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.LatLng>)global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.LatLng>.FromJniHandle(native_val, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(@object.Data(val));
            }

            /// <summary>
            /// Cached delegate for the gradient entry point.
            /// </summary>
            private static Delegate cb_gradient_Lcom_google_maps_android_heatmaps_Gradient_;
            /// <summary>
            /// Named by the Register attribute on Gradient; creates the delegate on first use.
            /// </summary>
            private static Delegate GetGradient_Lcom_google_maps_android_heatmaps_Gradient_Handler()
            {
                if (cb_gradient_Lcom_google_maps_android_heatmaps_Gradient_ == null)
                    cb_gradient_Lcom_google_maps_android_heatmaps_Gradient_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_Gradient_Lcom_google_maps_android_heatmaps_Gradient_);
                return cb_gradient_Lcom_google_maps_android_heatmaps_Gradient_;
            }

            /// <summary>
            /// Entry point used when Java calls gradient on a builder backed by a managed peer;
            /// both incoming references are borrowed and not owned.
            /// </summary>
            private static IntPtr n_Gradient_Lcom_google_maps_android_heatmaps_Gradient_(IntPtr jnienv, IntPtr native__this, IntPtr native_val)
            {
                HeatmapTileProvider.Builder @object = (Builder)global::Java.Lang.Object.GetObject<HeatmapTileProvider.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                Gradient val = GetObject<Gradient>(native_val, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(@object.Gradient(val));
            }

            /// <summary>
            /// Cached delegate for the maxIntensity entry point.
            /// </summary>
            private static Delegate cb_maxIntensity_D;
            /// <summary>
            /// Named by the Register attribute on MaxIntensity; creates the delegate on first use.
            /// </summary>
            private static Delegate GetMaxIntensity_DHandler()
            {
                if (cb_maxIntensity_D == null)
                    cb_maxIntensity_D = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, double, IntPtr>)n_MaxIntensity_D);
                return cb_maxIntensity_D;
            }

            /// <summary>
            /// Forwards a Java maxIntensity call to the managed builder and returns the resulting
            /// builder to Java.
            /// </summary>
            private static IntPtr n_MaxIntensity_D(IntPtr jnienv, IntPtr native__this, double val)
            {
                return JNIEnv.ToLocalJniHandle(GetObject<HeatmapTileProvider.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).MaxIntensity(val));
            }

            /// <summary>
            /// Cached delegate for the opacity entry point.
            /// </summary>
            private static Delegate cb_opacity_D;
            /// <summary>
            /// Named by the Register attribute on Opacity; creates the delegate on first use.
            /// </summary>
            private static Delegate GetOpacity_DHandler()
            {
                if (cb_opacity_D == null)
                    cb_opacity_D = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, double, IntPtr>)n_Opacity_D);
                return cb_opacity_D;
            }

            /// <summary>
            /// Forwards a Java opacity call to the managed builder and returns the builder it
            /// yields.
            /// </summary>
            private static IntPtr n_Opacity_D(IntPtr jnienv, IntPtr native__this, double val)
            {
                return JNIEnv.ToLocalJniHandle(GetObject<HeatmapTileProvider.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Opacity(val));
            }

            /// <summary>
            /// Cached delegate for the radius entry point.
            /// </summary>
            private static Delegate cb_radius_I;
            /// <summary>
            /// Named by the Register attribute on Radius; creates the delegate on first use.
            /// </summary>
            private static Delegate GetRadius_IHandler()
            {
                if (cb_radius_I == null)
                    cb_radius_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr>)n_Radius_I);
                return cb_radius_I;
            }

            /// <summary>
            /// Forwards a Java radius call to the managed builder and returns the builder it
            /// yields.
            /// </summary>
            private static IntPtr n_Radius_I(IntPtr jnienv, IntPtr native__this, int val)
            {
                return JNIEnv.ToLocalJniHandle(GetObject<HeatmapTileProvider.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Radius(val));
            }

            //
            // Summary:
            //     Sets the data points to be represented by the heat map. These are given by a
            //     collection of LatLng points. This uses a default intensity of 1 for each point.
            //
            // Parameters:
            //   val:
            //     List of LatLng objects to be displayed on the map in a heat map format
            //
            // Returns:
            //     Builder with list of LatLng objects
            [Register("data", "(Ljava/util/Collection;)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;", "GetData_Ljava_util_Collection_Handler")]
            public virtual unsafe HeatmapTileProvider.Builder Data(ICollection<LatLng> val)
            {
                // Converts the points to a Java collection local reference, which the finally
                // block releases after the call whether it returns or throws.
                IntPtr intPtr = JavaCollection<LatLng>.ToLocalJniHandle(val);
                try
                {
                    JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
                    ptr[0] = new JniArgumentValue(intPtr);
                    // The Java method returns a builder; wrapping whatever it returns lets calls
                    // chain, as in Data(points).Radius(30).
                    global::Java.Interop.JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("data.(Ljava/util/Collection;)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;", this, ptr);
                    return GetObject<HeatmapTileProvider.Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Releases the collection reference and keeps val alive until the Java call is
                    // done; the returned builder was already wrapped before this runs.
                    JNIEnv.DeleteLocalRef(intPtr);
                    GC.KeepAlive(val);
                }
            }

            //
            // Summary:
            //     Sets the gradient of the color map. Can specify the colors it should transition
            //     through and what points these colors should start.
            //
            // Parameters:
            //   val:
            //     Gradient such as DEFAULT_GRADIENT for the color map of heat map
            //
            // Returns:
            //     Builder with gradient Gradient
            [Register("gradient", "(Lcom/google/maps/android/heatmaps/Gradient;)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;", "GetGradient_Lcom_google_maps_android_heatmaps_Gradient_Handler")]
            public virtual unsafe HeatmapTileProvider.Builder Gradient(Gradient val)
            {
                // The try block exists so that KeepAlive runs even when the Java call throws.
                try
                {
                    JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
                    // A null gradient is passed to Java as a null reference.
                    ptr[0] = new JniArgumentValue(val == null ? IntPtr.Zero : val.Handle);
                    global::Java.Interop.JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("gradient.(Lcom/google/maps/android/heatmaps/Gradient;)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;", this, ptr);
                    return GetObject<HeatmapTileProvider.Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    GC.KeepAlive(val);
                }
            }

            //
            // Summary:
            //     Sets the maximum intensity of the heat map. This is by default the maximum intensity
            //     reported per tile, but you can increase this to get a darker color on the neighboring
            //     tiles.
            //
            // Parameters:
            //   val:
            //     Maximum intensity of the heat map
            //
            // Returns:
            //     Builder with maximum intensity
            [Register("maxIntensity", "(D)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;", "GetMaxIntensity_DHandler")]
            public virtual unsafe HeatmapTileProvider.Builder MaxIntensity(double val)
            {
                // Maximum intensity is passed as a plain double with no managed-side check, then
                // the returned builder is wrapped for chaining.
                JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
                ptr[0] = new JniArgumentValue(val);
                global::Java.Interop.JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("maxIntensity.(D)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;", this, ptr);
                return GetObject<HeatmapTileProvider.Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }

            //
            // Summary:
            //     Sets the opacity of the heat map.
            //
            // Parameters:
            //   val:
            //     Opacity of the heat map, a value between 0 and 1, where 0 is fully transparent
            //     and 1 is fully opaque.
            //
            // Returns:
            //     Builder with opacity
            [Register("opacity", "(D)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;", "GetOpacity_DHandler")]
            public virtual unsafe HeatmapTileProvider.Builder Opacity(double val)
            {
                // Opacity is passed unchanged, and the returned builder is wrapped so calls can
                // continue to chain.
                JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
                ptr[0] = new JniArgumentValue(val);
                global::Java.Interop.JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("opacity.(D)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;", this, ptr);
                return GetObject<HeatmapTileProvider.Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }

            //
            // Summary:
            //     Sets heat map tile radius. This is by default 20.
            //
            // Parameters:
            //   val:
            //     Heat map radius
            //
            // Returns:
            //     Builder with heat map radius
            [Register("radius", "(I)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;", "GetRadius_IHandler")]
            public virtual unsafe HeatmapTileProvider.Builder Radius(int val)
            {
                // Radius is passed as an int; if this call is left out, the Radius summary gives a
                // default of 20.
                JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
                ptr[0] = new JniArgumentValue(val);
                global::Java.Interop.JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("radius.(I)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;", this, ptr);
                return GetObject<HeatmapTileProvider.Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Cached delegate for the weightedData entry point.
            /// </summary>
            private static Delegate cb_weightedData_Ljava_util_Collection_;
            /// <summary>
            /// Named by the Register attribute on WeightedData; creates the delegate on first use.
            /// </summary>
            private static Delegate GetWeightedData_Ljava_util_Collection_Handler()
            {
                if (cb_weightedData_Ljava_util_Collection_ == null)
                    cb_weightedData_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_WeightedData_Ljava_util_Collection_);
                return cb_weightedData_Ljava_util_Collection_;
            }

            /// <summary>
            /// Entry point used when Java calls weightedData on a builder backed by a managed peer;
            /// wraps the borrowed collection and returns the resulting builder.
            /// </summary>
            private static IntPtr n_WeightedData_Ljava_util_Collection_(IntPtr jnienv, IntPtr native__this, IntPtr native_val)
            {
                HeatmapTileProvider.Builder @object = (Builder)global::Java.Lang.Object.GetObject<HeatmapTileProvider.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Utils.HeatMaps.WeightedLatLng> val = (global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Utils.HeatMaps.WeightedLatLng>)global::Android.Runtime.JavaCollection<WeightedLatLng>.FromJniHandle(native_val, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(@object.WeightedData(val));
            }

            //
            // Summary:
            //     Sets the data to be represented by the heat map. These are given by a collection
            //     of WeightedLatLng points.
            //
            // Parameters:
            //   val:
            //     List of WeightedLatLng to be represented in a heatmap
            //
            // Returns:
            //     Builder with list of weight of each point
            [Register("weightedData", "(Ljava/util/Collection;)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;", "GetWeightedData_Ljava_util_Collection_Handler")]
            public virtual unsafe HeatmapTileProvider.Builder WeightedData(ICollection<WeightedLatLng> val)
            {
                // Same flow as Data, with WeightedLatLng elements; the Java method name decides
                // how the collection is read, since both share the Collection signature.
                IntPtr intPtr = JavaCollection<WeightedLatLng>.ToLocalJniHandle(val);
                try
                {
                    JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
                    ptr[0] = new JniArgumentValue(intPtr);
                    global::Java.Interop.JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("weightedData.(Ljava/util/Collection;)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;", this, ptr);
                    return GetObject<HeatmapTileProvider.Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Deletes the temporary collection reference and keeps val reachable until the
                    // Java call is complete.
                    JNIEnv.DeleteLocalRef(intPtr);
                    GC.KeepAlive(val);
                }
            }
        }
    }
}
