/*
 * Lets managed code call onDeviceFound, onSuccess and onFailure on a Java object that implements
 * the Java callback interface, and gives Java static entry points that forward those same calls to
 * a managed implementation. The constructor first checks the handle against the interface class.
 * It then keeps a global reference to the object's concrete class, and each instance-side method
 * resolves its JNI method ID against that class on first use and caches it in a per-instance
 * field. The static handler getters build their delegates once and share them across all
 * instances. Dispose frees the class reference before the base releases the object handle.
 */
using Android.Runtime;
using System;

namespace Com.Galtatec.Justinmobile.Sdk.Ble;

[Register ("com/galtatec/justinmobile/sdk/ble/IJustinBleResultAndDiscoverCallbacks", DoNotGenerateAcw=true)]
internal class IJustinBleResultAndDiscoverCallbacksInvoker : global::Java.Lang.Object, global::Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultAndDiscoverCallbacks {

	/// <summary>
	/// Peer-member table keyed by the Java interface name; java_class_ref and JniPeerMembers both
	/// read from it, so the interface class is looked up once for the type rather than once per
	/// instance.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galtatec/justinmobile/sdk/ble/IJustinBleResultAndDiscoverCallbacks", typeof (IJustinBleResultAndDiscoverCallbacksInvoker));

	/// <summary>
	/// Class reference of the interface itself, used only by Validate for the instance-of check;
	/// method lookups use class_ref, the object's concrete class, instead.
	/// </summary>
	static IntPtr java_class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// The threshold class is class_ref, the concrete class of the wrapped object, so after Dispose
	/// this returns IntPtr.Zero.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Global reference to the wrapped object's runtime class, set in the constructor and deleted
	/// in Dispose; every GetMethodID call below resolves against it, so it must stay valid while
	/// any callback method may still be invoked.
	/// </summary>
	IntPtr class_ref;

	public static new IJustinBleResultAndDiscoverCallbacks? GetObject (IntPtr handle, JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<IJustinBleResultAndDiscoverCallbacks> (handle, transfer);
	}

	/// <summary>
	/// Runs as the base-constructor argument, so a handle whose object does not implement the
	/// interface throws InvalidCastException before the peer is bound; the message names the
	/// object's actual Java class.
	/// </summary>
	static IntPtr Validate (IntPtr handle)
	{
		if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.galtatec.justinmobile.sdk.ble.IJustinBleResultAndDiscoverCallbacks'.");
		return handle;
	}

	protected override void Dispose (bool disposing)
	{
		// The reference is deleted and then zeroed, so a second Dispose skips the delete instead
		// of freeing the same global reference twice.
		if (this.class_ref != IntPtr.Zero)
			JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	public IJustinBleResultAndDiscoverCallbacksInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// GetObjectClass returns a local reference that is only good for the current JNI frame; it
		// is promoted to a global one for later calls and the local one is freed right away so it
		// does not pile up.
		IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
		this.class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

	/// <summary>
	/// Shared by all instances; null until the handler getter first runs.
	/// </summary>
	static Delegate? cb_onDeviceFound;
#pragma warning disable 0169
	static Delegate GetOnDeviceFoundHandler ()
	{
		// Lazy, unsynchronized creation: two threads racing here can each build a delegate, and
		// the last write wins. Either result wraps the same static method.
		if (cb_onDeviceFound == null)
			cb_onDeviceFound = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDeviceFound);
		return cb_onDeviceFound;
	}

	static void n_OnDeviceFound (IntPtr jnienv, IntPtr native__this)
	{
		// Resolves the managed object behind the raw this-handle without taking ownership, because
		// the reference belongs to the calling JNI frame.
		global::Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultAndDiscoverCallbacks __this = global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultAndDiscoverCallbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.OnDeviceFound ();
	}
#pragma warning restore 0169

	IntPtr id_onDeviceFound;
	public unsafe void OnDeviceFound ()
	{
		// Method ID for signature ()V, looked up on first call and reused afterwards.
		if (id_onDeviceFound == IntPtr.Zero)
			id_onDeviceFound = JNIEnv.GetMethodID (class_ref, "onDeviceFound", "()V");
		JNIEnv.CallVoidMethod  (Handle, id_onDeviceFound);
	}

	static Delegate? cb_onSuccess_Lcom_galtatec_justinmobile_sdk_model_JustinResult_;
#pragma warning disable 0169
	static Delegate GetOnSuccess_Lcom_galtatec_justinmobile_sdk_model_JustinResult_Handler ()
	{
		if (cb_onSuccess_Lcom_galtatec_justinmobile_sdk_model_JustinResult_ == null)
			cb_onSuccess_Lcom_galtatec_justinmobile_sdk_model_JustinResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Lcom_galtatec_justinmobile_sdk_model_JustinResult_);
		return cb_onSuccess_Lcom_galtatec_justinmobile_sdk_model_JustinResult_;
	}

	static void n_OnSuccess_Lcom_galtatec_justinmobile_sdk_model_JustinResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_justinResult)
	{
		global::Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultAndDiscoverCallbacks __this = global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultAndDiscoverCallbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// A null handle from Java yields null here, and the value is passed on as is despite the
		// non-null parameter type.
		global::Com.Galtatec.Justinmobile.Sdk.Model.JustinResult? justinResult = global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Model.JustinResult> (native_justinResult, JniHandleOwnership.DoNotTransfer);
		__this.OnSuccess (justinResult!);
	}
#pragma warning restore 0169

	IntPtr id_onSuccess_Lcom_galtatec_justinmobile_sdk_model_JustinResult_;
	public unsafe void OnSuccess (global::Com.Galtatec.Justinmobile.Sdk.Model.JustinResult justinResult)
	{
		if (id_onSuccess_Lcom_galtatec_justinmobile_sdk_model_JustinResult_ == IntPtr.Zero)
			id_onSuccess_Lcom_galtatec_justinmobile_sdk_model_JustinResult_ = JNIEnv.GetMethodID (class_ref, "onSuccess", "(Lcom/galtatec/justinmobile/sdk/model/JustinResult;)V");
		// A single stack-allocated JValue holds the one argument and lives only for this call;
		// JValue built from a Java object carries that object's handle.
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (justinResult);
		JNIEnv.CallVoidMethod  (Handle, id_onSuccess_Lcom_galtatec_justinmobile_sdk_model_JustinResult_, __args);
	}

	static Delegate? cb_onFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_;
#pragma warning disable 0169
	static Delegate GetOnFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_Handler ()
	{
		if (cb_onFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_ == null)
			cb_onFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_);
		return cb_onFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_;
	}

	static void n_OnFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ex)
	{
		global::Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultAndDiscoverCallbacks __this = global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultAndDiscoverCallbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Same conversion as the success path: a null exception handle becomes null and is
		// forwarded unchanged.
		global::Com.Galtatec.Justinmobile.Sdk.Exceptions.JustinException? ex = global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Exceptions.JustinException> (native_ex, JniHandleOwnership.DoNotTransfer);
		__this.OnFailure (ex!);
	}
#pragma warning restore 0169

	IntPtr id_onFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_;
	public unsafe void OnFailure (global::Com.Galtatec.Justinmobile.Sdk.Exceptions.JustinException ex)
	{
		// Each instance caches its own method ID, so a fresh invoker pays one lookup on its first
		// failure call.
		if (id_onFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_ == IntPtr.Zero)
			id_onFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_ = JNIEnv.GetMethodID (class_ref, "onFailure", "(Lcom/galtatec/justinmobile/sdk/exceptions/JustinException;)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (ex);
		JNIEnv.CallVoidMethod  (Handle, id_onFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_, __args);
	}

}
