/*
 * Exposes the Java KML line string to managed code. The constructors turn managed coordinate
 * lists, and optionally altitudes, into Java ArrayList references, create the Java object, and
 * delete those temporary references afterwards. Altitudes reads the Java list back as a JavaList,
 * and its cached delegate and n_GetAltitudes callback let Java reach a managed override. All calls
 * resolve through the static _members table for the KmlLineString Java class.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Data.Kml
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlLineString']"
    [global::Android.Runtime.Register("com/google/maps/android/data/kml/KmlLineString", DoNotGenerateAcw = true)]
    public class KmlLineString : LineString
    {
        /// <summary>
        /// Hides LineString's class_ref with the handle of the KmlLineString Java class from
        /// _members.
        /// </summary>
        internal new static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Points runtime lookups at this class's member table rather than the LineString one;
        /// ThresholdClass and ThresholdType below read the same table.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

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
        /// Wraps an existing Java object; transfer decides whether the wrapper owns javaReference.
        /// </summary>
        protected KmlLineString (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Cached callback delegate for getAltitudes, built once by GetGetAltitudesHandler and
        /// reused afterwards.
        /// </summary>
        private static Delegate? cb_getAltitudes;
#pragma warning disable 0169
        static Delegate GetGetAltitudesHandler ()
        {
            if (cb_getAltitudes == null)
                cb_getAltitudes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAltitudes);
            return cb_getAltitudes;
        }

        /// <summary>
        /// Borrows native__this, reads Altitudes so a managed override runs, and converts the
        /// managed list to a Java list local reference for the caller.
        /// </summary>
        static IntPtr n_GetAltitudes (IntPtr jnienv, IntPtr native__this)
        {
            KmlLineString __this = global::Java.Lang.Object.GetObject<KmlLineString> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JavaList<global::Java.Lang.Double>.ToLocalJniHandle (__this.Altitudes);
        }
#pragma warning restore 0169

        /// <summary>
        /// The Java method is declared to return java.util.ArrayList, as the signature shows; the
        /// returned reference is wrapped in a JavaList of Double, which takes over its local
        /// reference.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Double> Altitudes {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlLineString']/method[@name='getAltitudes' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getAltitudes", "()Ljava/util/ArrayList;", "GetGetAltitudesHandler")]
            get {
                // Key must match the Java name and signature exactly, including the ArrayList
                // return type.
                const string __id = "getAltitudes.()Ljava/util/ArrayList;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Android.Runtime.JavaList<global::Java.Lang.Double>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Member table binding the KmlLineString Java class; every property, callback and
        /// constructor in this class uses it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/google/maps/android/data/kml/KmlLineString", typeof (KmlLineString));
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlLineString']/constructor[@name='KmlLineString' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList&lt;com.google.android.gms.maps.model.LatLng&gt;']]"
        [global::Android.Runtime.Register (".ctor", "(Ljava/util/ArrayList;)V", "")]
        public unsafe KmlLineString (global::System.Collections.Generic.IList<global::Android.Gms.Maps.Model.LatLng> coordinates) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java peer already exists, for instance when Java itself
            // constructed this instance.
            if (((global::Java.Interop.IJavaPeerable) this).Handle != IntPtr.Zero)
                return;
            // Converts coordinates to a Java ArrayList local reference, which is deleted in
            // finally once the constructor call ends.
            IntPtr native_coordinates = global::Android.Runtime.JavaList<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (coordinates);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_coordinates);
                // Creates the Java object for the runtime type, adopts its handle, then runs the
                // one-argument Java constructor; the handle must be set before
                // FinishCreateInstance.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/ArrayList;)V", this.GetType (), __args);
                SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/util/ArrayList;)V", this, __args);
            } finally {
                // The list reference is freed even if construction throws, and coordinates stays
                // reachable until here.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_coordinates);
                global::System.GC.KeepAlive (coordinates);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlLineString']/constructor[@name='KmlLineString' and count(parameter)=2 and parameter[1][@type='java.util.ArrayList&lt;com.google.android.gms.maps.model.LatLng&gt;'] and parameter[2][@type='java.util.ArrayList&lt;java.lang.Double&gt;']]"
        [global::Android.Runtime.Register (".ctor", "(Ljava/util/ArrayList;Ljava/util/ArrayList;)V", "")]
        public unsafe KmlLineString (global::System.Collections.Generic.IList<global::Android.Gms.Maps.Model.LatLng> coordinates, global::System.Collections.Generic.IList<global::Java.Lang.Double> altitudes) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            if (((global::Java.Interop.IJavaPeerable) this).Handle != IntPtr.Zero)
                return;
            // Both lists are converted before the try block, coordinates first and altitudes
            // second, matching the signature's argument order.
            IntPtr native_coordinates = global::Android.Runtime.JavaList<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (coordinates);
            IntPtr native_altitudes = global::Android.Runtime.JavaList<global::Java.Lang.Double>.ToLocalJniHandle (altitudes);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_coordinates);
                __args [1] = new JniArgumentValue (native_altitudes);
                // Same start, adopt-handle, finish sequence, using the two-list signature for both
                // calls.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/ArrayList;Ljava/util/ArrayList;)V", this.GetType (), __args);
                SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/util/ArrayList;Ljava/util/ArrayList;)V", this, __args);
            } finally {
                // Both temporary list references are deleted and both managed lists kept alive
                // through the end of the call.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_coordinates);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_altitudes);
                global::System.GC.KeepAlive (coordinates);
                global::System.GC.KeepAlive (altitudes);
            }
        }

    }
}
