/*
 * Lets managed code call onFailure on a Java object that implements the Java base callback
 * interface, and gives Java a static entry point that forwards onFailure to a managed
 * implementation. The constructor checks the handle against the interface class, then holds a
 * global reference to the object's concrete class. The onFailure method ID is resolved against
 * that class on first use and cached per instance. Dispose frees that class reference before the
 * base releases the object handle.
 */
using Android.Runtime;
using System;

namespace Com.Galtatec.Justinmobile.Sdk.Ble;

[Register ("com/galtatec/justinmobile/sdk/ble/IJustinBleResultBaseCallbacks", DoNotGenerateAcw=true)]
internal class IJustinBleResultBaseCallbacksInvoker : global::Java.Lang.Object, global::Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultBaseCallbacks {

	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galtatec/justinmobile/sdk/ble/IJustinBleResultBaseCallbacks", typeof (IJustinBleResultBaseCallbacksInvoker));

	/// <summary>
	/// The interface's own class, used only by the instance-of check in Validate.
	/// </summary>
	static IntPtr java_class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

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
	/// Global reference to the object's concrete class; created in the constructor, deleted and
	/// zeroed in Dispose, and also returned as ThresholdClass.
	/// </summary>
	IntPtr class_ref;

	public static new IJustinBleResultBaseCallbacks? GetObject (IntPtr handle, JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<IJustinBleResultBaseCallbacks> (handle, transfer);
	}

	static IntPtr Validate (IntPtr handle)
	{
		// A handle whose object does not implement the interface fails here, inside the
		// base-constructor argument, with the real Java class name in the message.
		if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.galtatec.justinmobile.sdk.ble.IJustinBleResultBaseCallbacks'.");
		return handle;
	}

	protected override void Dispose (bool disposing)
	{
		// Zeroing after the delete makes repeated Dispose calls skip the second delete.
		if (this.class_ref != IntPtr.Zero)
			JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	public IJustinBleResultBaseCallbacksInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// The local class reference is made global so method lookups work across calls, then the
		// local one is freed immediately.
		IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
		this.class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

	static Delegate? cb_onFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_;
#pragma warning disable 0169
	static Delegate GetOnFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_Handler ()
	{
		// The delegate is created once and shared by all instances; without locking, concurrent
		// first calls may each create one.
		if (cb_onFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_ == null)
			cb_onFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_);
		return cb_onFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_;
	}

	static void n_OnFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ex)
	{
		// Neither handle is owned here, since both belong to the calling JNI frame. A null
		// exception handle reaches OnFailure as null.
		global::Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultBaseCallbacks __this = global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultBaseCallbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Galtatec.Justinmobile.Sdk.Exceptions.JustinException? ex = global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Exceptions.JustinException> (native_ex, JniHandleOwnership.DoNotTransfer);
		__this.OnFailure (ex!);
	}
#pragma warning restore 0169

	IntPtr id_onFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_;
	public unsafe void OnFailure (global::Com.Galtatec.Justinmobile.Sdk.Exceptions.JustinException ex)
	{
		// The ID for onFailure(JustinException) is fetched from class_ref once per instance and
		// reused.
		if (id_onFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_ == IntPtr.Zero)
			id_onFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_ = JNIEnv.GetMethodID (class_ref, "onFailure", "(Lcom/galtatec/justinmobile/sdk/exceptions/JustinException;)V");
		// The one argument is held in a stack JValue and passed by handle for the duration of the
		// call.
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (ex);
		JNIEnv.CallVoidMethod  (Handle, id_onFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_, __args);
	}

}
