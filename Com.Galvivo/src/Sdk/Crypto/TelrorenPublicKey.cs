/*
 * Wraps the serializable Java TelrorenPublicKey, which holds three values: an identifier byte
 * array, a foundation IPublicKey and a KeyPairType. The three-argument constructor passes those
 * values to Java in that order. The KeyPairType and PublicKey properties and the identifier
 * methods forward each get or set to the matching Java getter or setter, so the state lives in the
 * Java object and not in managed fields. Each Java method also has an n_ callback with a lazily
 * cached delegate, through which calls starting in Java reach managed overrides. The identifier
 * array is copied in both directions on every call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Crypto {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenPublicKey']"
	[global::Android.Runtime.Register ("com/galvivo/sdk/crypto/TelrorenPublicKey", DoNotGenerateAcw=true)]
	public class TelrorenPublicKey : global::Java.Lang.Object, global::Java.IO.ISerializable {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java TelrorenPublicKey, for example the one
		/// returned by getters elsewhere. transfer decides who owns the reference.
		/// </summary>
		protected TelrorenPublicKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared JNI member table. The constructors, both properties and both identifier methods
		/// resolve their Java members through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvivo/sdk/crypto/TelrorenPublicKey", typeof (TelrorenPublicKey));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenPublicKey']/constructor[@name='TelrorenPublicKey' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TelrorenPublicKey () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, so a second Java object is
			// not created.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() lets a managed subclass allocate its own Java class instead of the base
			// one.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenPublicKey']/constructor[@name='TelrorenPublicKey' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[3][@type='com.galvivo.sdk.crypto.KeyPairType']]"
		[Register (".ctor", "([BLcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/sdk/crypto/KeyPairType;)V", "")]
		public unsafe TelrorenPublicKey (byte[] identifier, global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey, global::Com.Galvivo.Sdk.Crypto.KeyPairType keyPairType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the parameterless constructor, applied before any argument is
			// marshalled.
			if (Handle != IntPtr.Zero)
				return;

			// Copies identifier into a new Java byte array, held as a local reference for the
			// call.
			IntPtr native_identifier = JNIEnv.NewArray (identifier);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_identifier);
				// A null publicKey or keyPairType reaches the Java constructor as a null
				// reference.
				__args [1] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [2] = new JniArgumentValue ((keyPairType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keyPairType).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("([BLcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/sdk/crypto/KeyPairType;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([BLcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/sdk/crypto/KeyPairType;)V", this, __args);
			} finally {
				// Copies back any changes the Java constructor made to the identifier array and
				// frees the local reference. Both steps run only when identifier is non-null.
				if (identifier != null) {
					JNIEnv.CopyArray (native_identifier, identifier);
					JNIEnv.DeleteLocalRef (native_identifier);
				}
				// Keeps all three argument wrappers alive until the Java constructor has returned,
				// so their handles stay valid during the call.
				GC.KeepAlive (identifier);
				GC.KeepAlive (publicKey);
				GC.KeepAlive (keyPairType);
			}
		}

		/// <summary>
		/// Caches the delegate for the Java-to-managed getKeyPairType callback. It stays null until
		/// the runtime asks for GetGetKeyPairTypeHandler.
		/// </summary>
		static Delegate cb_getKeyPairType;
#pragma warning disable 0169
		static Delegate GetGetKeyPairTypeHandler ()
		{
			if (cb_getKeyPairType == null)
				cb_getKeyPairType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKeyPairType);
			return cb_getKeyPairType;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static IntPtr n_GetKeyPairType (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed object behind the Java this without taking ownership of the
			// caller's reference.
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the property virtually, so a managed override runs, and returns a new local
			// reference to its Java object.
			return JNIEnv.ToLocalJniHandle (__this.KeyPairType);
		}

		/// <summary>
		/// Caches the delegate for the setKeyPairType callback, built on the first request.
		/// </summary>
		static Delegate cb_setKeyPairType_Lcom_galvivo_sdk_crypto_KeyPairType_;
		static Delegate GetSetKeyPairType_Lcom_galvivo_sdk_crypto_KeyPairType_Handler ()
		{
			if (cb_setKeyPairType_Lcom_galvivo_sdk_crypto_KeyPairType_ == null)
				cb_setKeyPairType_Lcom_galvivo_sdk_crypto_KeyPairType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetKeyPairType_Lcom_galvivo_sdk_crypto_KeyPairType_);
			return cb_setKeyPairType_Lcom_galvivo_sdk_crypto_KeyPairType_;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static void n_SetKeyPairType_Lcom_galvivo_sdk_crypto_KeyPairType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_keyPairType)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming Java KeyPairType without taking ownership, because the reference
			// belongs to the JNI call.
			var keyPairType = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Crypto.KeyPairType> (native_keyPairType, JniHandleOwnership.DoNotTransfer)!;
			// Assigning the property runs the managed setter, which may be an override.
			__this.KeyPairType = keyPairType;
		}

		/// <summary>
		/// The value is read from and written to the Java object on each access. Nothing is stored
		/// on the managed side.
		/// </summary>
		public virtual unsafe global::Com.Galvivo.Sdk.Crypto.KeyPairType KeyPairType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenPublicKey']/method[@name='getKeyPairType' and count(parameter)=0]"
			[Register ("getKeyPairType", "()Lcom/galvivo/sdk/crypto/KeyPairType;", "GetGetKeyPairTypeHandler")]
			get {
				// Combines the Java method name and its JNI signature. If they do not match the
				// Java class, the lookup fails on the first call.
				const string __id = "getKeyPairType.()Lcom/galvivo/sdk/crypto/KeyPairType;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java KeyPairType and takes ownership of its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.KeyPairType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setKeyPairType", "(Lcom/galvivo/sdk/crypto/KeyPairType;)V", "GetSetKeyPairType_Lcom_galvivo_sdk_crypto_KeyPairType_Handler")]
			set {
				const string __id = "setKeyPairType.(Lcom/galvivo/sdk/crypto/KeyPairType;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Assigning null passes a null reference to the Java setter.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the assigned wrapper alive until the Java setter has returned.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Caches the delegate for the getPublicKey callback, built on the first request.
		/// </summary>
		static Delegate cb_getPublicKey;
#pragma warning disable 0169
		static Delegate GetGetPublicKeyHandler ()
		{
			if (cb_getPublicKey == null)
				cb_getPublicKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPublicKey);
			return cb_getPublicKey;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static IntPtr n_GetPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads PublicKey virtually and gives Java a local reference to the underlying Java
			// object.
			return JNIEnv.ToLocalJniHandle (__this.PublicKey);
		}

		/// <summary>
		/// Caches the delegate for the setPublicKey callback, built on the first request.
		/// </summary>
		static Delegate cb_setPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
		static Delegate GetSetPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_setPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_setPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_);
			return cb_setPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static void n_SetPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java PublicKey reference as IPublicKey without taking ownership of it.
			var publicKey = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer)!;
			__this.PublicKey = publicKey;
		}

		/// <summary>
		/// Forwards to the Java getPublicKey and setPublicKey, so every read reflects the current
		/// state of the Java object.
		/// </summary>
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey PublicKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenPublicKey']/method[@name='getPublicKey' and count(parameter)=0]"
			[Register ("getPublicKey", "()Lcom/galvivo/crypto/foundation/PublicKey;", "GetGetPublicKeyHandler")]
			get {
				const string __id = "getPublicKey.()Lcom/galvivo/crypto/foundation/PublicKey;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java PublicKey as IPublicKey and takes ownership of its local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setPublicKey", "(Lcom/galvivo/crypto/foundation/PublicKey;)V", "GetSetPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_Handler")]
			set {
				const string __id = "setPublicKey.(Lcom/galvivo/crypto/foundation/PublicKey;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the assigned key wrapper alive until the Java setter has returned.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Caches the delegate for the getIdentifier callback, built on the first request.
		/// </summary>
		static Delegate cb_getIdentifier;
#pragma warning disable 0169
		static Delegate GetGetIdentifierHandler ()
		{
			if (cb_getIdentifier == null)
				cb_getIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIdentifier);
			return cb_getIdentifier;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static IntPtr n_GetIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the managed result of GetIdentifier into a new Java array, which is returned
			// to Java.
			return JNIEnv.NewArray (__this.GetIdentifier ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenPublicKey']/method[@name='getIdentifier' and count(parameter)=0]"
		[Register ("getIdentifier", "()[B", "GetGetIdentifierHandler")]
		public virtual unsafe byte [] GetIdentifier ()
		{
			// Calls the Java getIdentifier, which returns the array as a local reference.
			const string __id = "getIdentifier.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Copies the Java array into a new managed array and releases the reference, so
			// changing the returned bytes does not change the Java object's identifier.
			return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Caches the delegate for the setIdentifier callback, built on the first request.
		/// </summary>
		static Delegate cb_setIdentifier_arrayB;
#pragma warning disable 0169
		static Delegate GetSetIdentifier_arrayBHandler ()
		{
			if (cb_setIdentifier_arrayB == null)
				cb_setIdentifier_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIdentifier_arrayB);
			return cb_setIdentifier_arrayB;
		}

		[global::System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
		static void n_SetIdentifier_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_identifier)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies Java's array into a managed array for the managed setter to use.
			var identifier = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_identifier, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetIdentifier (identifier);
			// Copies any changes the managed setter made to the array back into Java's array.
			if (identifier != null)
				global::Android.Runtime.JNIEnv.CopyArray (identifier, native_identifier);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenPublicKey']/method[@name='setIdentifier' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setIdentifier", "([B)V", "GetSetIdentifier_arrayBHandler")]
		public virtual unsafe void SetIdentifier (byte[] identifier)
		{
			// Calls the Java setIdentifier with a copy of identifier.
			const string __id = "setIdentifier.([B)V";
			// A new Java array is made from the managed bytes, so Java never sees the managed
			// array directly.
			IntPtr native_identifier = JNIEnv.NewArray (identifier);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_identifier);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (identifier != null) {
					// Copies back any in-place changes Java made and then frees the local
					// reference. Both steps run only when identifier is non-null.
					JNIEnv.CopyArray (native_identifier, identifier);
					JNIEnv.DeleteLocalRef (native_identifier);
				}
				// Keeps identifier reachable until the copy-back above has finished.
				GC.KeepAlive (identifier);
			}
		}

	}
}
