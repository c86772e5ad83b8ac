/*
 * Lets managed code create the Java KML multi-track from a list of KmlTrack values. It derives
 * from KmlMultiGeometry but chains to its protected handle constructor with a zero handle, so the
 * base list constructor never runs. Instead this constructor converts the tracks, creates the Java
 * object through its own _members table, and frees the temporary list reference.
 */
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;
using System;

namespace Android.Gms.Maps.Utils.Data.Kml
{

    // Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlMultiTrack']"
    [global::Android.Runtime.Register("com/google/maps/android/data/kml/KmlMultiTrack", DoNotGenerateAcw = true)]
    public class KmlMultiTrack : KmlMultiGeometry
    {
        /// <summary>
        /// Hides KmlMultiGeometry's class_ref with the KmlMultiTrack class handle.
        /// </summary>
        internal new static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns this class's table so base-class calls resolve against the KmlMultiTrack Java
        /// class.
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
        /// Wraps an existing Java object; transfer sets ownership of javaReference.
        /// </summary>
        protected KmlMultiTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Member table for the KmlMultiTrack Java class, used by class_ref, the overrides and the
        /// constructor.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/data/kml/KmlMultiTrack", typeof (KmlMultiTrack));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlMultiTrack']/constructor[@name='KmlMultiTrack' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList&lt;com.google.maps.android.data.kml.KmlTrack&gt;']]"
        [global::Android.Runtime.Register (".ctor", "(Ljava/util/ArrayList;)V", "")]
        public unsafe KmlMultiTrack (global::System.Collections.Generic.IList<KmlTrack> tracks) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java peer already exists, leaving it in place.
            if (Handle != IntPtr.Zero)
                return;
            // Tracks go into a Java ArrayList local reference, the only argument of the Java
            // constructor.
            IntPtr native_tracks = JavaList<KmlTrack>.ToLocalJniHandle (tracks);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_tracks);
                // Start, adopt the handle, finish: the handle must exist before
                // FinishCreateInstance runs the Java constructor.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/ArrayList;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/util/ArrayList;)V", this, __args);
            } finally {
                // The temporary reference is freed and tracks kept alive whatever the outcome.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tracks);
                global::System.GC.KeepAlive (tracks);
            }
        }

    }
}
