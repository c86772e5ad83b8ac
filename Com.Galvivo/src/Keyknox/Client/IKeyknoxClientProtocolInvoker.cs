/*
 * Wraps a Java object that implements com.galvivo.keyknox.client.KeyknoxClientProtocol so that
 * managed code can call its five operations, and supplies static callbacks through which Java can
 * reach a managed implementation. Outbound calls look up a JNI method ID once per instance against
 * the object's concrete class, pack the arguments into a stack-allocated JValue array, call
 * CallObjectMethod and wrap the returned local reference as a managed peer. The static n_ methods
 * run the other way: they turn raw handles into managed objects, call the interface method and
 * hand back a local JNI handle. The global class reference made in the constructor serves every
 * method-ID lookup and is held until Dispose.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Keyknox.Client {
	/// <summary>
	/// DoNotGenerateAcw=true means no Android callable wrapper is generated for this type; the
	/// attribute only ties it to the Java interface name.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/galvivo/keyknox/client/KeyknoxClientProtocol", DoNotGenerateAcw=true)]
	internal class IKeyknoxClientProtocolInvoker : Java.Lang.Object, global::Com.Galvivo.Keyknox.Client.IKeyknoxClientProtocol {
		/// <summary>
		/// Peer-member table keyed by the Java interface name; it supplies the interface class
		/// handle for Validate and the managed peer type for ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/keyknox/client/KeyknoxClientProtocol", typeof (IKeyknoxClientProtocolInvoker));

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not to the interface; every
		/// GetMethodID call below resolves against it, so methods are found on the implementing
		/// class.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Class handle of the interface itself, used only by Validate to check that a handle
		/// implements it.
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
			// Reports the concrete class held in class_ref rather than the interface class as the
			// threshold class for the base object.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed peer for a raw handle; transfer decides whether ownership of that
		/// reference passes to the peer.
		/// </summary>
		public static global::Com.Galvivo.Keyknox.Client.IKeyknoxClientProtocol? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Client.IKeyknoxClientProtocol> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base call, so a handle that is not an instance of the
		/// interface throws InvalidCastException before any managed peer is set up around it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.keyknox.client.KeyknoxClientProtocol"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset that follows mean a second Dispose call does not delete
			// the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The class reference is released first, then the base releases the object's own
			// handle.
			base.Dispose (disposing);
		}

		public IKeyknoxClientProtocolInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is only valid in the current JNI frame,
			// so it is promoted to a global reference for use in later calls and the local one is
			// freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed deleteRecipient callback; the getter below
		/// creates it on first request and returns the same instance afterwards.
		/// </summary>
		static Delegate? cb_deleteRecipient_Lcom_galvivo_keyknox_client_KeyknoxDeleteRecipientParams_;
#pragma warning disable 0169
		static Delegate GetDeleteRecipient_Lcom_galvivo_keyknox_client_KeyknoxDeleteRecipientParams_Handler ()
		{
			if (cb_deleteRecipient_Lcom_galvivo_keyknox_client_KeyknoxDeleteRecipientParams_ == null)
				cb_deleteRecipient_Lcom_galvivo_keyknox_client_KeyknoxDeleteRecipientParams_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_DeleteRecipient_Lcom_galvivo_keyknox_client_KeyknoxDeleteRecipientParams_);
			return cb_deleteRecipient_Lcom_galvivo_keyknox_client_KeyknoxDeleteRecipientParams_;
		}

		/// <summary>
		/// Called from Java: both handles are read with DoNotTransfer because they belong to the
		/// caller's JNI frame, and the result goes back as a new local reference for Java to own.
		/// </summary>
		static IntPtr n_DeleteRecipient_Lcom_galvivo_keyknox_client_KeyknoxDeleteRecipientParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::Com.Galvivo.Keyknox.Client.IKeyknoxClientProtocol __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Client.IKeyknoxClientProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero params handle gives null here, and that null is passed to DeleteRecipient
			// unchanged; the ! only silences the nullable warning.
			global::Com.Galvivo.Keyknox.Client.KeyknoxDeleteRecipientParams? @params = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Client.KeyknoxDeleteRecipientParams> (native__params, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DeleteRecipient (@params!));
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for deleteRecipient; zero means it has not been looked up yet, so
		/// the first call pays for GetMethodID.
		/// </summary>
		IntPtr id_deleteRecipient_Lcom_galvivo_keyknox_client_KeyknoxDeleteRecipientParams_;
		public unsafe global::Com.Galvivo.Keyknox.Model.DecryptedKeyknoxValue? DeleteRecipient (global::Com.Galvivo.Keyknox.Client.KeyknoxDeleteRecipientParams? @params)
		{
			if (id_deleteRecipient_Lcom_galvivo_keyknox_client_KeyknoxDeleteRecipientParams_ == IntPtr.Zero)
				id_deleteRecipient_Lcom_galvivo_keyknox_client_KeyknoxDeleteRecipientParams_ = JNIEnv.GetMethodID (class_ref, "deleteRecipient", "(Lcom/galvivo/keyknox/client/KeyknoxDeleteRecipientParams;)Lcom/galvivo/keyknox/model/DecryptedKeyknoxValue;");
			JValue* __args = stackalloc JValue [1];
			// A null params argument is sent to Java as a null reference (IntPtr.Zero).
			__args [0] = new JValue (@params == null ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
			// TransferLocalRef hands the returned local reference to the managed wrapper, which
			// then owns and frees it; a Java null result becomes null.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Model.DecryptedKeyknoxValue> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_deleteRecipient_Lcom_galvivo_keyknox_client_KeyknoxDeleteRecipientParams_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_getKeys_Lcom_galvivo_keyknox_client_KeyknoxGetKeysParams_;
#pragma warning disable 0169
		static Delegate GetGetKeys_Lcom_galvivo_keyknox_client_KeyknoxGetKeysParams_Handler ()
		{
			if (cb_getKeys_Lcom_galvivo_keyknox_client_KeyknoxGetKeysParams_ == null)
				cb_getKeys_Lcom_galvivo_keyknox_client_KeyknoxGetKeysParams_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetKeys_Lcom_galvivo_keyknox_client_KeyknoxGetKeysParams_);
			return cb_getKeys_Lcom_galvivo_keyknox_client_KeyknoxGetKeysParams_;
		}

		static IntPtr n_GetKeys_Lcom_galvivo_keyknox_client_KeyknoxGetKeysParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::Com.Galvivo.Keyknox.Client.IKeyknoxClientProtocol __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Client.IKeyknoxClientProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Keyknox.Client.KeyknoxGetKeysParams? @params = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Client.KeyknoxGetKeysParams> (native__params, JniHandleOwnership.DoNotTransfer);
			// The managed ICollection result is marshalled back to Java as a java.util.Set handle.
			return JavaSet<string>.ToLocalJniHandle (__this.GetKeys (@params!));
		}
#pragma warning restore 0169

		IntPtr id_getKeys_Lcom_galvivo_keyknox_client_KeyknoxGetKeysParams_;
		public unsafe global::System.Collections.Generic.ICollection<string?>? GetKeys (global::Com.Galvivo.Keyknox.Client.KeyknoxGetKeysParams? @params)
		{
			if (id_getKeys_Lcom_galvivo_keyknox_client_KeyknoxGetKeysParams_ == IntPtr.Zero)
				id_getKeys_Lcom_galvivo_keyknox_client_KeyknoxGetKeysParams_ = JNIEnv.GetMethodID (class_ref, "getKeys", "(Lcom/galvivo/keyknox/client/KeyknoxGetKeysParams;)Ljava/util/Set;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (@params == null ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
			// FromJniHandle exposes the returned Java Set as an ICollection<string?> and takes
			// ownership of its local reference.
			return JavaSet<string>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getKeys_Lcom_galvivo_keyknox_client_KeyknoxGetKeysParams_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_pullValue_Lcom_galvivo_keyknox_client_KeyknoxPullParams_;
#pragma warning disable 0169
		static Delegate GetPullValue_Lcom_galvivo_keyknox_client_KeyknoxPullParams_Handler ()
		{
			if (cb_pullValue_Lcom_galvivo_keyknox_client_KeyknoxPullParams_ == null)
				cb_pullValue_Lcom_galvivo_keyknox_client_KeyknoxPullParams_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_PullValue_Lcom_galvivo_keyknox_client_KeyknoxPullParams_);
			return cb_pullValue_Lcom_galvivo_keyknox_client_KeyknoxPullParams_;
		}

		static IntPtr n_PullValue_Lcom_galvivo_keyknox_client_KeyknoxPullParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::Com.Galvivo.Keyknox.Client.IKeyknoxClientProtocol __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Client.IKeyknoxClientProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Keyknox.Client.KeyknoxPullParams? @params = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Client.KeyknoxPullParams> (native__params, JniHandleOwnership.DoNotTransfer);
			// Same pattern as the other callbacks: resolve this and params without taking
			// ownership, call PullValue, return a local handle to the result.
			return JNIEnv.ToLocalJniHandle (__this.PullValue (@params!));
		}
#pragma warning restore 0169

		IntPtr id_pullValue_Lcom_galvivo_keyknox_client_KeyknoxPullParams_;
		public unsafe global::Com.Galvivo.Keyknox.Model.EncryptedKeyknoxValue? PullValue (global::Com.Galvivo.Keyknox.Client.KeyknoxPullParams? @params)
		{
			if (id_pullValue_Lcom_galvivo_keyknox_client_KeyknoxPullParams_ == IntPtr.Zero)
				id_pullValue_Lcom_galvivo_keyknox_client_KeyknoxPullParams_ = JNIEnv.GetMethodID (class_ref, "pullValue", "(Lcom/galvivo/keyknox/client/KeyknoxPullParams;)Lcom/galvivo/keyknox/model/EncryptedKeyknoxValue;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (@params == null ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Model.EncryptedKeyknoxValue> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_pullValue_Lcom_galvivo_keyknox_client_KeyknoxPullParams_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback delegate for pushValue; its marshal type takes four object handles after jnienv
		/// and this, matching params plus the three byte arrays.
		/// </summary>
		static Delegate? cb_pushValue_Lcom_galvivo_keyknox_client_KeyknoxPushParams_arrayBarrayBarrayB;
#pragma warning disable 0169
		static Delegate GetPushValue_Lcom_galvivo_keyknox_client_KeyknoxPushParams_arrayBarrayBarrayBHandler ()
		{
			if (cb_pushValue_Lcom_galvivo_keyknox_client_KeyknoxPushParams_arrayBarrayBarrayB == null)
				cb_pushValue_Lcom_galvivo_keyknox_client_KeyknoxPushParams_arrayBarrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_PushValue_Lcom_galvivo_keyknox_client_KeyknoxPushParams_arrayBarrayBarrayB);
			return cb_pushValue_Lcom_galvivo_keyknox_client_KeyknoxPushParams_arrayBarrayBarrayB;
		}

		static IntPtr n_PushValue_Lcom_galvivo_keyknox_client_KeyknoxPushParams_arrayBarrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native__params, IntPtr native_meta, IntPtr native_value, IntPtr native_previousHash)
		{
			global::Com.Galvivo.Keyknox.Client.IKeyknoxClientProtocol __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Client.IKeyknoxClientProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Keyknox.Client.KeyknoxPushParams? @params = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Client.KeyknoxPushParams> (native__params, JniHandleOwnership.DoNotTransfer);
			// Each Java byte array is copied into a new managed array before the call, so the
			// managed implementation works on copies rather than on Java memory.
			byte[] meta = (byte[]) JNIEnv.GetArray (native_meta, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] value = (byte[]) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] previousHash = (byte[]) JNIEnv.GetArray (native_previousHash, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.PushValue (@params!, meta, value, previousHash));
			// After the call, each non-null array is copied back into its Java array so changes
			// the managed implementation made to meta, value or previousHash reach the Java
			// caller; a null array is skipped.
			if (meta != null)
				JNIEnv.CopyArray (meta, native_meta);
			if (value != null)
				JNIEnv.CopyArray (value, native_value);
			if (previousHash != null)
				JNIEnv.CopyArray (previousHash, native_previousHash);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_pushValue_Lcom_galvivo_keyknox_client_KeyknoxPushParams_arrayBarrayBarrayB;
		public unsafe global::Com.Galvivo.Keyknox.Model.EncryptedKeyknoxValue? PushValue (global::Com.Galvivo.Keyknox.Client.KeyknoxPushParams? @params, byte[]? meta, byte[]? value, byte[]? previousHash)
		{
			if (id_pushValue_Lcom_galvivo_keyknox_client_KeyknoxPushParams_arrayBarrayBarrayB == IntPtr.Zero)
				id_pushValue_Lcom_galvivo_keyknox_client_KeyknoxPushParams_arrayBarrayBarrayB = JNIEnv.GetMethodID (class_ref, "pushValue", "(Lcom/galvivo/keyknox/client/KeyknoxPushParams;[B[B[B)Lcom/galvivo/keyknox/model/EncryptedKeyknoxValue;");
			// NewArray makes a Java byte array holding a copy of each managed array's contents for
			// the call.
			IntPtr native_meta = JNIEnv.NewArray (meta);
			IntPtr native_value = JNIEnv.NewArray (value);
			IntPtr native_previousHash = JNIEnv.NewArray (previousHash);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (@params == null ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
			__args [1] = new JValue (native_meta);
			__args [2] = new JValue (native_value);
			__args [3] = new JValue (native_previousHash);
			// The result is wrapped before the copy-back steps, so it owns its reference
			// regardless of what follows.
			global::Com.Galvivo.Keyknox.Model.EncryptedKeyknoxValue __ret = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Model.EncryptedKeyknoxValue> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_pushValue_Lcom_galvivo_keyknox_client_KeyknoxPushParams_arrayBarrayBarrayB, __args), JniHandleOwnership.TransferLocalRef);
			// Each non-null managed array is refreshed from its Java copy, so in-place changes
			// made by the Java implementation become visible to the caller, and the local array
			// reference is then freed; for a null input neither step runs.
			if (meta != null) {
				JNIEnv.CopyArray (native_meta, meta);
				JNIEnv.DeleteLocalRef (native_meta);
			}
			if (value != null) {
				JNIEnv.CopyArray (native_value, value);
				JNIEnv.DeleteLocalRef (native_value);
			}
			if (previousHash != null) {
				JNIEnv.CopyArray (native_previousHash, previousHash);
				JNIEnv.DeleteLocalRef (native_previousHash);
			}
			return __ret;
		}

		static Delegate? cb_resetValue_Lcom_galvivo_keyknox_client_KeyknoxResetParams_;
#pragma warning disable 0169
		static Delegate GetResetValue_Lcom_galvivo_keyknox_client_KeyknoxResetParams_Handler ()
		{
			if (cb_resetValue_Lcom_galvivo_keyknox_client_KeyknoxResetParams_ == null)
				cb_resetValue_Lcom_galvivo_keyknox_client_KeyknoxResetParams_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ResetValue_Lcom_galvivo_keyknox_client_KeyknoxResetParams_);
			return cb_resetValue_Lcom_galvivo_keyknox_client_KeyknoxResetParams_;
		}

		/// <summary>
		/// Java-to-managed entry for resetValue; like the other n_ methods it returns whatever
		/// ResetValue yields as a fresh local handle, null becoming a zero handle.
		/// </summary>
		static IntPtr n_ResetValue_Lcom_galvivo_keyknox_client_KeyknoxResetParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::Com.Galvivo.Keyknox.Client.IKeyknoxClientProtocol __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Client.IKeyknoxClientProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Keyknox.Client.KeyknoxResetParams? @params = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Client.KeyknoxResetParams> (native__params, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ResetValue (@params!));
		}
#pragma warning restore 0169

		IntPtr id_resetValue_Lcom_galvivo_keyknox_client_KeyknoxResetParams_;
		public unsafe global::Com.Galvivo.Keyknox.Model.DecryptedKeyknoxValue? ResetValue (global::Com.Galvivo.Keyknox.Client.KeyknoxResetParams? @params)
		{
			// The method ID is cached on this instance, so each new invoker repeats the lookup
			// once against its own class_ref.
			if (id_resetValue_Lcom_galvivo_keyknox_client_KeyknoxResetParams_ == IntPtr.Zero)
				id_resetValue_Lcom_galvivo_keyknox_client_KeyknoxResetParams_ = JNIEnv.GetMethodID (class_ref, "resetValue", "(Lcom/galvivo/keyknox/client/KeyknoxResetParams;)Lcom/galvivo/keyknox/model/DecryptedKeyknoxValue;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (@params == null ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
			// The returned DecryptedKeyknoxValue wrapper takes ownership of the local reference
			// from CallObjectMethod.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Model.DecryptedKeyknoxValue> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_resetValue_Lcom_galvivo_keyknox_client_KeyknoxResetParams_, __args), JniHandleOwnership.TransferLocalRef);
		}

	}
}
