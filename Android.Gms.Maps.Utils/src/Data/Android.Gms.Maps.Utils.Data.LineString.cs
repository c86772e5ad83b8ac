/*
 * Exposes a Java line-string geometry to managed code as an IGeometry. Managed callers reach Java
 * through the static member cache, which is keyed by JNI name and signature. Java calls made on
 * managed subclasses come back in through the n_ callbacks, which the Register attributes name by
 * their handler getters. The constructor copies a managed list of LatLng into a temporary Java
 * list, hands it to the Java constructor, then frees that list reference.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Data {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='LineString']"
	[global::Android.Runtime.Register ("com/google/maps/android/data/LineString", DoNotGenerateAcw=true)]
	public class LineString : global::Java.Lang.Object, global::Android.Gms.Maps.Utils.Data.IGeometry {

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/google/maps/android/data/LineString", typeof (LineString));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// The runtime uses this to wrap an existing Java object; transfer says whether the wrapper
		/// takes over the reference or only borrows it.
		/// </summary>
		protected LineString (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_getGeometryObject;
#pragma warning disable 0169
		/// <summary>
		/// Builds the JNI callback once and caches it in cb_getGeometryObject, so every later
		/// request reuses the same delegate.
		/// </summary>
		static Delegate GetGetGeometryObjectHandler ()
		{
			if (cb_getGeometryObject == null)
				cb_getGeometryObject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGeometryObject);
			return cb_getGeometryObject;
		}

		static IntPtr n_GetGeometryObject (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this still belongs to the Java caller; the
			// property is read virtually, so a managed override supplies the answer.
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.LineString> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GeometryObject);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Object GeometryObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='LineString']/method[@name='getGeometryObject' and count(parameter)=0]"
			[Register ("getGeometryObject", "()Ljava/lang/Object;", "GetGetGeometryObjectHandler")]
			get {
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it; without that, each read would leave a JNI local reference behind.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getGeometryObject.()Ljava/lang/Object;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getGeometryType;
#pragma warning disable 0169
		static Delegate GetGetGeometryTypeHandler ()
		{
			if (cb_getGeometryType == null)
				cb_getGeometryType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGeometryType);
			return cb_getGeometryType;
		}

		static IntPtr n_GetGeometryType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.LineString> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString makes a fresh Java string from the managed value, and Java receives that
			// reference as the method's return value.
			return JNIEnv.NewString (__this.GeometryType);
		}
#pragma warning restore 0169

		public virtual unsafe string GeometryType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='LineString']/method[@name='getGeometryType' and count(parameter)=0]"
			[Register ("getGeometryType", "()Ljava/lang/String;", "GetGetGeometryTypeHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getGeometryType.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='LineString']/constructor[@name='LineString' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.google.android.gms.maps.model.LatLng&gt;']]"
		[Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe LineString (global::System.Collections.Generic.IList<global::Android.Gms.Maps.Model.LatLng>? coordinates) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so a non-zero handle here means a Java
			// peer is already bound to this instance, and creating a second one must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed list into a new Java list and returns a local reference that this
			// constructor owns.
			IntPtr native_coordinates = global::Android.Runtime.JavaList<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (coordinates);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_coordinates);
				// Start creates the Java object for the runtime type, SetHandle binds it to this
				// wrapper, and Finish completes construction with the same signature and
				// arguments, so the list reference must stay valid until Finish returns.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;)V", this, __args);
			} finally {
				// Frees the temporary Java list whether or not construction threw; KeepAlive keeps
				// coordinates reachable until the JNI work is done.
				JNIEnv.DeleteLocalRef (native_coordinates);
				GC.KeepAlive (coordinates);
			}
		}

		// Explicit interface property implementations
		Java.Lang.Object global::Android.Gms.Maps.Utils.Data.IGeometry.GeometryObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='LineString']/method[@name='getGeometryObject' and count(parameter)=0]"
			[Register ("getGeometryObject", "()Ljava/lang/Object;", "GetGetGeometryObjectHandler:Android.Gms.Maps.Utils.Data.IGeometryInvoker, GoogleMapsUtils")]
			get => (Java.Lang.Object)(object)GeometryObject;
		}
	}
}
