/*
 * Exposes a Java private-key object to managed code through three values: a KeyPairType, a
 * foundation IPrivateKey, and a byte-array identifier. Each value forwards to its Java getter or
 * setter over JNI through the shared _members table. Each Java method also has a cached delegate
 * and an n_ callback, so Java can reach a managed override. Objects cross as wrapper handles, with
 * null as zero. Byte arrays are copied whole in both directions, so a managed array and its Java
 * counterpart are separate buffers that are synced only at call boundaries.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Crypto {

	/// <summary>
	/// Java.IO.ISerializable is a marker interface with no members; implementing it lets an
	/// instance be passed where Java expects a java.io.Serializable.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/sdk/crypto/TelrorenPrivateKey", DoNotGenerateAcw=true)]
	public class TelrorenPrivateKey : global::Java.Lang.Object, global::Java.IO.ISerializable {


		/// <summary>
		/// These are the cached callback delegates, one per Java getter or setter. Each is filled
		/// on first request by its Get…Handler method, then reused and kept reachable by the static
		/// field.
		/// </summary>
		static Delegate cb_getKeyPairType;

		static Delegate cb_setKeyPairType_Lcom_galvivo_sdk_crypto_KeyPairType_;

		static Delegate cb_getPrivateKey;

		static Delegate cb_setPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;

		static Delegate cb_getIdentifier;

		static Delegate cb_setIdentifier_arrayB;

		/// <summary>
		/// Gives the JNI handle of the Java class, resolved through _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class this type's _members, so inherited calls resolve against this Java
		/// class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the Java class handle that the base class treats as this binding's boundary.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the managed type registered in _members. For a managed subclass the runtime type
		/// differs from it, and InvokeVirtual* calls then make non-virtual calls to this class's
		/// Java methods, so an override that calls base does not loop.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, with transfer saying whether the wrapper takes it
		/// over. GetObject uses this constructor when a Java instance of this class first reaches
		/// managed code.
		/// </summary>
		protected TelrorenPrivateKey (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared by every instance. It caches the Java class and the method IDs keyed by the id
		/// strings below, each written as name, dot, JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/crypto/TelrorenPrivateKey", typeof (TelrorenPrivateKey));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenPrivateKey']/constructor[@name='TelrorenPrivateKey' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TelrorenPrivateKey () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java instance is already attached, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Allocates the Java object for the runtime type, binds it before the Java constructor
			// runs, then runs that constructor, so callbacks from the constructor find this
			// wrapper.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenPrivateKey']/constructor[@name='TelrorenPrivateKey' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[3][@type='com.galvivo.sdk.crypto.KeyPairType']]"
		[Register (".ctor", "([BLcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/sdk/crypto/KeyPairType;)V", "")]
		public unsafe TelrorenPrivateKey (byte[] identifier, global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey, global::Com.Galvivo.Sdk.Crypto.KeyPairType keyPairType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// NewArray copies the managed bytes into a new Java byte[] and returns a local
			// reference; for a null identifier it returns zero, which Java receives as null. For
			// example, a 16-byte identifier becomes a 16-element Java array holding the same
			// values.
			IntPtr native_identifier = JNIEnv.NewArray (identifier);
			try {
				// The argument order follows the signature: identifier, then the foundation key,
				// then the key-pair type.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_identifier);
				// IPrivateKey is an interface, so its handle is read through Java.Lang.Object;
				// null gives a zero handle.
				__args [1] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [2] = new JniArgumentValue (keyPairType == null ? IntPtr.Zero : ((global::Java.Lang.Object) keyPairType).Handle);
				const string __id = "([BLcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/sdk/crypto/KeyPairType;)V";
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// After the constructor, the Java array's contents are copied back into
				// identifier, so any bytes the Java side changed reach the caller, and then the
				// local reference is freed. This is skipped for null, because no array was made.
				if (identifier != null) {
					JNIEnv.CopyArray (native_identifier, identifier);
					JNIEnv.DeleteLocalRef (native_identifier);
				}
				// Keeps all three arguments reachable until the JNI call is over, so no wrapper is
				// finalized while its raw handle is in use.
				GC.KeepAlive (identifier);
				GC.KeepAlive (privateKey);
				GC.KeepAlive (keyPairType);
			}
		}

#pragma warning disable 0169

		/// <summary>
		/// Creates the getKeyPairType callback delegate on first request; the runtime finds it
		/// through the name in the getter's Register attribute.
		/// </summary>
		static Delegate GetGetKeyPairTypeHandler ()
		{
			if (cb_getKeyPairType == null)
				cb_getKeyPairType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKeyPairType);
			return cb_getKeyPairType;
		}

		/// <summary>
		/// Runs when Java calls getKeyPairType on an instance with a managed override. It reads the
		/// property and returns a new local reference, or zero for null.
		/// </summary>
		static IntPtr n_GetKeyPairType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.KeyPairType __ret = __this.KeyPairType;
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		static Delegate GetSetKeyPairType_Lcom_galvivo_sdk_crypto_KeyPairType_Handler ()
		{
			if (cb_setKeyPairType_Lcom_galvivo_sdk_crypto_KeyPairType_ == null)
				cb_setKeyPairType_Lcom_galvivo_sdk_crypto_KeyPairType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetKeyPairType_Lcom_galvivo_sdk_crypto_KeyPairType_);
			return cb_setKeyPairType_Lcom_galvivo_sdk_crypto_KeyPairType_;
		}

		/// <summary>
		/// Wraps the incoming handle without taking ownership from the Java caller and assigns it
		/// through the virtual property.
		/// </summary>
		static void n_SetKeyPairType_Lcom_galvivo_sdk_crypto_KeyPairType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_keyPairType)
		{
			global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.KeyPairType keyPairType = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.KeyPairType> (native_keyPairType, JniHandleOwnership.DoNotTransfer);
			__this.KeyPairType = keyPairType;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenPrivateKey']/method[@name='getKeyPairType' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenPrivateKey']/method[@name='setKeyPairType' and count(parameter)=1 and parameter[1][@type='com.galvivo.sdk.crypto.KeyPairType']]"
		public virtual unsafe global::Com.Galvivo.Sdk.Crypto.KeyPairType KeyPairType {
			[Register ("getKeyPairType", "()Lcom/galvivo/sdk/crypto/KeyPairType;", "GetGetKeyPairTypeHandler")]
			get {
				const string __id = "getKeyPairType.()Lcom/galvivo/sdk/crypto/KeyPairType;";
				try {
					// GetObject takes over the returned local reference and returns the existing
					// or a new KeyPairType wrapper, or null for a Java null.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.KeyPairType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setKeyPairType", "(Lcom/galvivo/sdk/crypto/KeyPairType;)V", "GetSetKeyPairType_Lcom_galvivo_sdk_crypto_KeyPairType_Handler")]
			set {
				const string __id = "setKeyPairType.(Lcom/galvivo/sdk/crypto/KeyPairType;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the handle, or zero for null; value stays alive until the call
					// returns.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Creates the getPrivateKey callback delegate on first request and reuses it afterwards.
		/// </summary>
		static Delegate GetGetPrivateKeyHandler ()
		{
			if (cb_getPrivateKey == null)
				cb_getPrivateKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPrivateKey);
			return cb_getPrivateKey;
		}

		/// <summary>
		/// Returns the overriding property's key to Java as a new local reference, or zero for
		/// null.
		/// </summary>
		static IntPtr n_GetPrivateKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey __ret = __this.PrivateKey;
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		static Delegate GetSetPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_setPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_setPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_setPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Wraps the Java key as an IPrivateKey without taking the caller's reference, then runs
		/// the possibly overridden setter.
		/// </summary>
		static void n_SetPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey)
		{
			global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			__this.PrivateKey = privateKey;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenPrivateKey']/method[@name='getPrivateKey' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenPrivateKey']/method[@name='setPrivateKey' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey PrivateKey {
			[Register ("getPrivateKey", "()Lcom/galvivo/crypto/foundation/PrivateKey;", "GetGetPrivateKeyHandler")]
			get {
				const string __id = "getPrivateKey.()Lcom/galvivo/crypto/foundation/PrivateKey;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The result is wrapped as IPrivateKey, so GetObject returns a managed wrapper
					// for whichever Java object implements that interface.
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setPrivateKey", "(Lcom/galvivo/crypto/foundation/PrivateKey;)V", "GetSetPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
			set {
				const string __id = "setPrivateKey.(Lcom/galvivo/crypto/foundation/PrivateKey;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) (value)).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Creates the getIdentifier callback delegate on first request.
		/// </summary>
		static Delegate GetGetIdentifierHandler ()
		{
			if (cb_getIdentifier == null)
				cb_getIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIdentifier);
			return cb_getIdentifier;
		}

		/// <summary>
		/// Hands a managed override's identifier to Java as a newly made Java byte[] copied from
		/// the result; a null result gives a zero handle.
		/// </summary>
		static IntPtr n_GetIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.GetIdentifier ();
			return JNIEnv.NewArray (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenPrivateKey']/method[@name='getIdentifier' and count(parameter)=0]"
		[Register ("getIdentifier", "()[B", "GetGetIdentifierHandler")]
		public virtual unsafe byte[] GetIdentifier ()
		{
			const string __id = "getIdentifier.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetArray copies the returned Java array into a new managed byte[] and takes over
				// the local reference, so each call yields a fresh copy. Writing into that copy
				// changes nothing on the Java side unless it is passed to SetIdentifier.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Creates the setIdentifier callback delegate on first request.
		/// </summary>
		static Delegate GetSetIdentifier_arrayBHandler ()
		{
			if (cb_setIdentifier_arrayB == null)
				cb_setIdentifier_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIdentifier_arrayB);
			return cb_setIdentifier_arrayB;
		}

		static void n_SetIdentifier_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_identifier)
		{
			global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the caller's Java array into a managed one, leaving the caller its reference.
			// It then runs the possibly overridden SetIdentifier and copies the managed bytes
			// back, so changes made by the override reach the caller's array. A Java null yields
			// null and skips the copy-back.
			byte[] identifier = (byte[]) JNIEnv.GetArray (native_identifier, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetIdentifier (identifier);
			if (identifier != null)
				JNIEnv.CopyArray (identifier, native_identifier);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenPrivateKey']/method[@name='setIdentifier' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setIdentifier", "([B)V", "GetSetIdentifier_arrayBHandler")]
		public virtual unsafe void SetIdentifier (byte[] identifier)
		{
			const string __id = "setIdentifier.([B)V";
			// The Java setter receives a new Java array holding a copy of identifier. For example,
			// passing {1, 2, 3} sends a 3-element array, and right after the call Java's contents
			// are copied back into identifier. If the Java side keeps that array and changes it
			// later, those later changes are not seen here.
			IntPtr native_identifier = JNIEnv.NewArray (identifier);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_identifier);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// A null identifier has no Java array, so there is nothing to copy back or delete.
				if (identifier != null) {
					JNIEnv.CopyArray (native_identifier, identifier);
					JNIEnv.DeleteLocalRef (native_identifier);
				}
				GC.KeepAlive (identifier);
			}
		}

#pragma warning restore 0169
	}
}
