/*
 * Exposes a Java key-pair object to managed code. A managed wrapper holds a handle to a Java
 * instance of the registered class. Its constructors and its PublicKey and PrivateKey properties
 * forward each call over JNI through the shared _members table. Calls also run the other way: when
 * Java calls getPublicKey, setPublicKey, getPrivateKey or setPrivateKey on an object whose managed
 * type overrides the property, the runtime asks the handler getter named in the Register attribute
 * for a delegate, and the n_ method behind that delegate finds the managed wrapper and runs the
 * property. Keys cross the boundary as TelrorenPublicKey and TelrorenPrivateKey wrappers, and null
 * travels as a zero handle in both directions.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Crypto {

	/// <summary>
	/// DoNotGenerateAcw=true means no Java callable wrapper is produced for this class, because the
	/// Java class already exists under the registered name.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/sdk/crypto/TelrorenKeyPair", DoNotGenerateAcw=true)]
	public class TelrorenKeyPair : global::Java.Lang.Object {


		/// <summary>
		/// Holds the delegate for the Java-to-managed getPrivateKey callback.
		/// GetGetPrivateKeyHandler builds it on first request and reuses it afterwards, and the
		/// static reference keeps it reachable while Java may still call it.
		/// </summary>
		static Delegate cb_getPrivateKey;

		/// <summary>
		/// Plays the same caching role for the setPrivateKey callback.
		/// </summary>
		static Delegate cb_setPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_;

		/// <summary>
		/// Plays the same caching role for the getPublicKey callback.
		/// </summary>
		static Delegate cb_getPublicKey;

		/// <summary>
		/// Plays the same caching role for the setPublicKey callback.
		/// </summary>
		static Delegate cb_setPublicKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_;

		/// <summary>
		/// Gives the JNI handle of the Java class, resolved through _members; new hides the
		/// inherited member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class this type's _members, so the inherited machinery resolves methods
		/// against this Java class and not against a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the Java class handle that the base class treats as the boundary of this binding;
		/// it is the same value as class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the managed type registered in _members. An instance whose runtime type differs
		/// from it is a managed subclass, and the InvokeVirtual* calls below then make a
		/// non-virtual call to this class's Java method, so an override that calls base does not
		/// recurse into itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes over that
		/// reference or leaves it with the caller. GetObject uses this constructor when a Java
		/// object of this class first reaches managed code.
		/// </summary>
		protected TelrorenKeyPair (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared by every instance. It resolves and caches the Java class and the method IDs named
		/// by the id strings below, each written as the method name, a dot, then the JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/crypto/TelrorenKeyPair", typeof (TelrorenKeyPair));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenKeyPair']/constructor[@name='TelrorenKeyPair' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TelrorenKeyPair () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so a non-zero Handle here means a Java instance
			// was attached before this body ran, and a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// StartCreateInstance allocates the Java object for the runtime type, so a managed
			// subclass gets its own Java peer class. SetHandle then binds that object and takes
			// over the local reference before FinishCreateInstance runs the Java constructor, so
			// calls from that constructor back into managed code can find this wrapper.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenKeyPair']/constructor[@name='TelrorenKeyPair' and count(parameter)=2 and parameter[1][@type='com.galvivo.sdk.crypto.TelrorenPublicKey'] and parameter[2][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey']]"
		[Register (".ctor", "(Lcom/galvivo/sdk/crypto/TelrorenPublicKey;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)V", "")]
		public unsafe TelrorenKeyPair (global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey publicKey, global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey privateKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Applies the same guard as the parameterless constructor.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// There are two slots, public key first, in the order of the signature string;
				// swapping them would pass each key to the wrong parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null key becomes a zero handle, which JNI delivers to Java as null.
				__args [0] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [1] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				const string __id = "(Lcom/galvivo/sdk/crypto/TelrorenPublicKey;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)V";
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps both wrappers reachable until the JNI call has finished, so neither can be
				// finalized and release its Java reference while only its raw handle is in use.
				GC.KeepAlive (publicKey);
				GC.KeepAlive (privateKey);
			}
		}

#pragma warning disable 0169

		/// <summary>
		/// Returns the getPrivateKey callback delegate, creating it on the first call. Its name
		/// matches the third Register argument on the PrivateKey getter, which is how the runtime
		/// finds it.
		/// </summary>
		static Delegate GetGetPrivateKeyHandler ()
		{
			if (cb_getPrivateKey == null)
				cb_getPrivateKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPrivateKey);
			return cb_getPrivateKey;
		}

		/// <summary>
		/// Runs when Java calls getPrivateKey on an instance whose managed type overrides
		/// PrivateKey. It looks up the wrapper for native__this without taking that reference,
		/// reads the property, and returns a new local reference to the result, or a zero handle
		/// for null.
		/// </summary>
		static IntPtr n_GetPrivateKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Crypto.TelrorenKeyPair __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenKeyPair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey __ret = __this.PrivateKey;
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		static Delegate GetSetPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Handler ()
		{
			if (cb_setPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_ == null)
				cb_setPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_);
			return cb_setPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_;
		}

		/// <summary>
		/// Handles the setter callback. The incoming handle is wrapped with DoNotTransfer because
		/// the Java caller keeps ownership, then assigned through the virtual property, so an
		/// override receives a wrapper, or null for a Java null.
		/// </summary>
		static void n_SetPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey)
		{
			global::Com.Galvivo.Sdk.Crypto.TelrorenKeyPair __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenKeyPair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			__this.PrivateKey = privateKey;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenKeyPair']/method[@name='getPrivateKey' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenKeyPair']/method[@name='setPrivateKey' and count(parameter)=1 and parameter[1][@type='com.galvivo.sdk.crypto.TelrorenPrivateKey']]"
		public virtual unsafe global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey PrivateKey {
			[Register ("getPrivateKey", "()Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;", "GetGetPrivateKeyHandler")]
			get {
				const string __id = "getPrivateKey.()Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;";
				try {
					// Calls Java's getPrivateKey. GetObject takes over the returned local
					// reference and returns the existing wrapper for that Java object if there is
					// one, or a new wrapper otherwise; a Java null gives null.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setPrivateKey", "(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)V", "GetSetPrivateKey_Lcom_galvivo_sdk_crypto_TelrorenPrivateKey_Handler")]
			set {
				const string __id = "setPrivateKey.(Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the key's handle, or zero for null; the finally block keeps value
					// alive until the call returns.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Provides the getPublicKey callback delegate, following the same pattern as the
		/// private-key handlers.
		/// </summary>
		static Delegate GetGetPublicKeyHandler ()
		{
			if (cb_getPublicKey == null)
				cb_getPublicKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPublicKey);
			return cb_getPublicKey;
		}

		/// <summary>
		/// Mirrors n_GetPrivateKey, but for the PublicKey property.
		/// </summary>
		static IntPtr n_GetPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Crypto.TelrorenKeyPair __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenKeyPair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey __ret = __this.PublicKey;
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		static Delegate GetSetPublicKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Handler ()
		{
			if (cb_setPublicKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_ == null)
				cb_setPublicKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPublicKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_);
			return cb_setPublicKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_;
		}

		/// <summary>
		/// Mirrors the private-key setter callback, but wraps a TelrorenPublicKey.
		/// </summary>
		static void n_SetPublicKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
		{
			global::Com.Galvivo.Sdk.Crypto.TelrorenKeyPair __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenKeyPair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			__this.PublicKey = publicKey;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenKeyPair']/method[@name='getPublicKey' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='TelrorenKeyPair']/method[@name='setPublicKey' and count(parameter)=1 and parameter[1][@type='com.galvivo.sdk.crypto.TelrorenPublicKey']]"
		public virtual unsafe global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey PublicKey {
			[Register ("getPublicKey", "()Lcom/galvivo/sdk/crypto/TelrorenPublicKey;", "GetGetPublicKeyHandler")]
			get {
				const string __id = "getPublicKey.()Lcom/galvivo/sdk/crypto/TelrorenPublicKey;";
				try {
					// Uses the same lookup and ownership rule as the PrivateKey getter.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setPublicKey", "(Lcom/galvivo/sdk/crypto/TelrorenPublicKey;)V", "GetSetPublicKey_Lcom_galvivo_sdk_crypto_TelrorenPublicKey_Handler")]
			set {
				const string __id = "setPublicKey.(Lcom/galvivo/sdk/crypto/TelrorenPublicKey;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Uses the same null-to-zero rule and keep-alive as the PrivateKey setter.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

#pragma warning restore 0169
	}
}
