/*
 * Lets managed code convert between map coordinates and points by forwarding each call over JNI to
 * a Java peer object. The public constructor creates the Java instance and binds its handle.
 * ToLatLng and ToPoint put their argument's handle into a one-slot argument buffer, invoke the
 * Java virtual method through the shared _members table, and wrap the returned reference. When
 * Java calls these methods on a managed subclass, the cached delegates returned by the Get…Handler
 * methods route into the static n_ methods, which look up the managed peers and call the virtual
 * members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Projection;

[Android.Runtime.Register ("com/google/maps/android/projection/SphericalMercatorProjection", DoNotGenerateAcw = true)]
public class SphericalMercatorProjection: Java.Lang.Object {

    [Android.Runtime.Register (".ctor", "(D)V", "")]
    public unsafe SphericalMercatorProjection (double worldWidth)
	: base (System.IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{

		// A non-zero handle means a Java peer is already bound, so returning here stops a second
		// Java object from being created.
		if (Handle != IntPtr.Zero)
			return;

		var __args = stackalloc Java.Interop.JniArgumentValue [1];
		__args [0] = new Java.Interop.JniArgumentValue (worldWidth);
		// Passing GetType() lets a managed subclass get a Java instance of its own registered
		// type; FinishCreateInstance has to run after SetHandle, since it completes construction
		// on the peer that is now bound.
		var __r = _members.InstanceMethods.StartCreateInstance ("(D)V", GetType (), __args);
		SetHandle (__r.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("(D)V", this, __args);
	}
    static Delegate? cb_toLatLng_Lcom_google_maps_android_geometry_Point_;

	static Delegate GetToLatLng_Lcom_google_maps_android_geometry_Point_Handler ()
	{
		// The delegate is built on first request and cached in the static field, so later requests
		// reuse the same instance.
		if (cb_toLatLng_Lcom_google_maps_android_geometry_Point_ is null)
			cb_toLatLng_Lcom_google_maps_android_geometry_Point_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ToLatLng_Lcom_google_maps_android_geometry_Point_);
		return cb_toLatLng_Lcom_google_maps_android_geometry_Point_;
	}

	static IntPtr n_ToLatLng_Lcom_google_maps_android_geometry_Point_ (IntPtr jnienv, IntPtr native__this, IntPtr native_point)
	{
		// DoNotTransfer is used because the Java caller still owns native__this and native_point;
		// ToLocalJniHandle then gives Java a fresh local reference to the result.
		var __this = Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Projection.SphericalMercatorProjection> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		var point = Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Geometry.Point> (native_point, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		var __ret = __this.ToLatLng (point);
		return JNIEnv.ToLocalJniHandle (__ret);
	}

	// Metadata.xml XPath method reference: path="/package[@name='com.google.maps.android.projection']/class[@name='SphericalMercatorProjection']/method[@name='toLatLng' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.geometry.Point']]"
	[Android.Runtime.Register ("toLatLng", "(Lcom/google/maps/android/geometry/Point;)Lcom/google/android/gms/maps/model/LatLng;", "GetToLatLng_Lcom_google_maps_android_geometry_Point_Handler")]
	public virtual unsafe Android.Gms.Maps.Model.LatLng ToLatLng (Android.Gms.Maps.Utils.Geometry.Point point)
	{
		try {
			var __args = stackalloc Java.Interop.JniArgumentValue [1];
			// A null point becomes a zero handle, so the Java method receives null.
			__args [0] = new Java.Interop.JniArgumentValue (point == null ? IntPtr.Zero : ((Java.Lang.Object) point).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("toLatLng.(Lcom/google/maps/android/geometry/Point;)Lcom/google/android/gms/maps/model/LatLng;", this, __args);
			// TransferLocalRef gives the returned local reference to the wrapper, which then owns
			// its release.
			return Java.Lang.Object.GetObject<Android.Gms.Maps.Model.LatLng> (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// KeepAlive keeps point reachable until the JNI call has returned, so its handle is
			// not released by a collection while Java is using it.
			GC.KeepAlive (point);
		}
	}
	static Delegate? cb_toPoint_Lcom_google_android_gms_maps_model_LatLng_;

	static Delegate GetToPoint_Lcom_google_android_gms_maps_model_LatLng_Handler ()
	{
		if (cb_toPoint_Lcom_google_android_gms_maps_model_LatLng_ is null)
			cb_toPoint_Lcom_google_android_gms_maps_model_LatLng_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ToPoint_Lcom_google_android_gms_maps_model_LatLng_);
		return cb_toPoint_Lcom_google_android_gms_maps_model_LatLng_;
	}

	static IntPtr n_ToPoint_Lcom_google_android_gms_maps_model_LatLng_ (IntPtr jnienv, IntPtr native__this, IntPtr native_latLng)
	{
		// This mirrors the ToLatLng callback, with a LatLng argument and a point as the result.
		var __this = Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Projection.SphericalMercatorProjection> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		var latLng = Java.Lang.Object.GetObject<Android.Gms.Maps.Model.LatLng> (native_latLng, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		var __ret = __this.ToPoint (latLng);
		return JNIEnv.ToLocalJniHandle (__ret);
	}

	// Metadata.xml XPath method reference: path="/package[@name='com.google.maps.android.projection']/class[@name='SphericalMercatorProjection']/method[@name='toPoint' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.LatLng']]"
	[Android.Runtime.Register ("toPoint", "(Lcom/google/android/gms/maps/model/LatLng;)Lcom/google/maps/android/projection/Point;", "GetToPoint_Lcom_google_android_gms_maps_model_LatLng_Handler")]
	public virtual unsafe Android.Gms.Maps.Utils.Projection.Point ToPoint (Android.Gms.Maps.Model.LatLng latLng)
	{
		try {
			var __args = stackalloc Java.Interop.JniArgumentValue [1];
			// A null latLng is passed as a zero handle, which the Java side sees as null.
			__args [0] = new Java.Interop.JniArgumentValue (latLng == null ? IntPtr.Zero : ((Java.Lang.Object) latLng).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("toPoint.(Lcom/google/android/gms/maps/model/LatLng;)Lcom/google/maps/android/projection/Point;", this, __args);
			// The result is wrapped as a Projection.Point, which is a different managed type from
			// the Geometry.Point that ToLatLng accepts.
			return Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Projection.Point> (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		} finally {
			GC.KeepAlive (latLng);
		}
	}

	/// <summary>
	/// Holds the method and type lookups for the Java class, keyed by its JNI name; every invoke
	/// call and the class_ref, JniPeerMembers and Threshold properties read from this one instance.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/projection/SphericalMercatorProjection", typeof (SphericalMercatorProjection));

	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
	[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
	[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		// this binding declares, so the base can tell this type's members apart from a subclass's.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
	[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// The runtime uses this constructor to wrap an existing Java object; transfer says whether the
	/// wrapper takes ownership of javaReference.
	/// </summary>
	protected SphericalMercatorProjection (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
}
