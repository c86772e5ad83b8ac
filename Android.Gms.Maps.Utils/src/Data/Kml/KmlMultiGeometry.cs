/*
 * Lets managed code create the Java KML multi-geometry from a list of geometries. The constructor
 * converts the list to a Java ArrayList reference, creates the Java object through the static
 * _members table, and frees the temporary reference afterwards.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Android.Gms.Maps.Utils.Data.Kml
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlMultiGeometry']"
    [global::Android.Runtime.Register("com/google/maps/android/data/kml/KmlMultiGeometry", DoNotGenerateAcw = true)]
    public class KmlMultiGeometry : MultiGeometry
    {

        /// <summary>
        /// Hides MultiGeometry's class_ref with this class's Java handle.
        /// </summary>
        internal new static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Directs runtime member lookups to the KmlMultiGeometry table instead of the base one.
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
        /// Wraps an existing Java object; KmlMultiTrack also chains to it with a zero handle so
        /// that it can create its own Java object.
        /// </summary>
        protected KmlMultiGeometry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Member table for the KmlMultiGeometry Java class, read by class_ref, the overrides above
        /// and the constructor.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/data/kml/KmlMultiGeometry", typeof (KmlMultiGeometry));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlMultiGeometry']/constructor[@name='KmlMultiGeometry' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList&lt;com.google.maps.android.data.kml.KmlGeometry&gt;']]"
        [global::Android.Runtime.Register (".ctor", "(Ljava/util/ArrayList;)V", "")]
        public unsafe KmlMultiGeometry (global::System.Collections.Generic.IList<IGeometry> geometries) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means the Java object already exists, so no second one is created.
            if (Handle != IntPtr.Zero)
                return;
            // Each element is marshalled as an IGeometry into a Java ArrayList local reference,
            // the type the Java signature expects.
            IntPtr native_geometries = JavaList<IGeometry>.ToLocalJniHandle (geometries);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_geometries);
                // Create, adopt the handle, then run the Java constructor with the list; the
                // handle must be in place before FinishCreateInstance.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/ArrayList;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/util/ArrayList;)V", this, __args);
            } finally {
                // Frees the list reference and keeps geometries alive even when construction
                // throws.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_geometries);
                global::System.GC.KeepAlive (geometries);
            }
        }

    }
}
