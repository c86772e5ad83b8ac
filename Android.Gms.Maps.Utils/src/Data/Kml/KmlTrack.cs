/*
 * Wraps a Java KmlTrack, a KmlLineString built from coordinates, altitudes, timestamps and a
 * string property map. The public constructor turns the four managed collections into Java list
 * and map references and creates the Java object in two steps around SetHandle. It then releases
 * those references and keeps the managed collections reachable until the Java call has finished.
 * Properties and Timestamps read the Java collections back as Java-backed wrappers. Their n_
 * methods and cached handlers let Java reach managed overrides.
 */
using System;
using System.Collections.Generic;
using Android.Runtime; 
using Java.Interop;

namespace Android.Gms.Maps.Utils.Data.Kml
{
	[Register("com/google/maps/android/data/kml/KmlTrack", DoNotGenerateAcw=true)]
	public class KmlTrack : global::Android.Gms.Maps.Utils.Data.Kml.KmlLineString {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/data/kml/KmlTrack", typeof (KmlTrack));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java KmlTrack; transfer decides whether this wrapper owns the passed
		/// reference.
		/// </summary>
		protected KmlTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Empty connector: Java cannot call back into a managed override of this constructor. The
		/// signature fixes the argument order as three ArrayLists then a HashMap.
		/// </summary>
		[Register (".ctor", "(Ljava/util/ArrayList;Ljava/util/ArrayList;Ljava/util/ArrayList;Ljava/util/HashMap;)V", "")]
		public unsafe KmlTrack (global::System.Collections.Generic.IList<global::Android.Gms.Maps.Model.LatLng>? coordinates, global::System.Collections.Generic.IList<global::Java.Lang.Double>? altitudes, global::System.Collections.Generic.IList<global::Java.Lang.Long>? timestamps, global::System.Collections.Generic.IDictionary<string, string>? properties)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/util/ArrayList;Ljava/util/ArrayList;Ljava/util/ArrayList;Ljava/util/HashMap;)V";

			// A non-zero handle means this object is already tied to a Java instance, so creating
			// a second one is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Each collection becomes a local Java reference; a null list or map gives a zero
			// handle, which Java receives as null.
			IntPtr native_coordinates = JavaList<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (coordinates);
			IntPtr native_altitudes = JavaList<global::Java.Lang.Double>.ToLocalJniHandle (altitudes);
			IntPtr native_timestamps = JavaList<global::Java.Lang.Long>.ToLocalJniHandle (timestamps);
			IntPtr native_properties = JavaDictionary<string, string>.ToLocalJniHandle (properties);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_coordinates);
				__args [1] = new JniArgumentValue (native_altitudes);
				__args [2] = new JniArgumentValue (native_timestamps);
				__args [3] = new JniArgumentValue (native_properties);
				// StartCreateInstance creates the Java object for the actual runtime type.
				// SetHandle must bind it to this wrapper before FinishCreateInstance completes
				// construction with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Runs even when construction throws, so each of the four local references is
				// released exactly once.
				JNIEnv.DeleteLocalRef (native_coordinates);
				JNIEnv.DeleteLocalRef (native_altitudes);
				JNIEnv.DeleteLocalRef (native_timestamps);
				JNIEnv.DeleteLocalRef (native_properties);
				// Keeps the managed collections reachable until here, so none is collected while
				// the Java call still uses the references made from them.
				GC.KeepAlive (coordinates);
				GC.KeepAlive (altitudes);
				GC.KeepAlive (timestamps);
				GC.KeepAlive (properties);
			}
		}

		static Delegate? cb_getProperties;
#pragma warning disable 0169
		static Delegate GetGetPropertiesHandler()
		{
			if (cb_getProperties is null)
				cb_getProperties = JNINativeWrapper.CreateDelegate((global::_JniMarshal_PP_L) n_GetProperties);
			return cb_getProperties;
		}

		static IntPtr n_GetProperties (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's dictionary as a local Java map reference, or a zero handle
			// for null.
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.Properties);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string>? Properties {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlTrack']/method[@name='getProperties' and count(parameter)=0]"
			[Register ("getProperties", "()Ljava/util/HashMap;", "GetGetPropertiesHandler")]
			get {
				const string __id = "getProperties.()Ljava/util/HashMap;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java HashMap is wrapped as a Java-backed dictionary, not copied; a null map
				// gives null.
				return JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getTimestamps;
#pragma warning disable 0169
		static Delegate GetGetTimestampsHandler()
		{
			if (cb_getTimestamps is null)
				cb_getTimestamps = JNINativeWrapper.CreateDelegate((global::_JniMarshal_PP_L) n_GetTimestamps);
			return cb_getTimestamps;
		}

		static IntPtr n_GetTimestamps (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the override's list to a local Java list reference for the caller.
			return JavaList<global::Java.Lang.Long>.ToLocalJniHandle (__this.Timestamps);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Long>? Timestamps {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlTrack']/method[@name='getTimestamps' and count(parameter)=0]"
			[Register ("getTimestamps", "()Ljava/util/ArrayList;", "GetGetTimestampsHandler")]
			get {
				const string __id = "getTimestamps.()Ljava/util/ArrayList;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Each element is a Java Long wrapper rather than a C# long; the list itself is
				// the Java ArrayList, wrapped and not copied.
				return JavaList<global::Java.Lang.Long>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
