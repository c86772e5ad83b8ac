/*
 * Binds the Java com/galvivo/crypto/foundation/Ecc class for managed code and implements the key,
 * cipher, signer and KEM interfaces the class declares. Calls run in two directions. Each public
 * virtual member packs its arguments into JniArgumentValue slots and invokes the Java method named
 * by its id string. For Java calls that land on a managed subclass, the Register attribute names a
 * connector; the connector builds a cached delegate to a static n_ method, which finds the managed
 * object and calls the virtual member. Byte arrays are copied into Java arrays for each call and
 * copied back afterwards. The static GetInstance and the constructors have no connector, so they
 * cannot be overridden.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/Ecc", DoNotGenerateAcw=true)]
	public class Ecc : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.ICyveRadKey, global::Com.Galvivo.Crypto.Foundation.IKeyAlg, global::Com.Galvivo.Crypto.Foundation.IKem, global::Com.Galvivo.Crypto.Foundation.IKeyCipher, global::Com.Galvivo.Crypto.Foundation.IKeySigner, global::Java.Lang.IAutoCloseable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/field[@name='cCtx']"
		[Register ("cCtx")]
		public long CCtx {
			// Reads the Java long field cCtx through JNI on every access. The id "cCtx.J" gives
			// the field name and its long type.
			get {
				const string __id = "cCtx.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			// Assigns the Java field directly. The wrapper holds no copy of its own that would
			// need to be kept in step.
			set {
				const string __id = "cCtx.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}
		/// <summary>
		/// Internal rather than private, so other types in this assembly can use Ecc's Java class
		/// handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the base Java.Lang.Object this class's member table, so its lookups target the
			// Ecc class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType report the Java class and managed type taken from
			// the same _members table.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// This constructor should only be called by derived types. It is provided merely as a convenience to derived bindings, and is not used by the runtime.
		protected Ecc (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='Ecc' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Ecc ()
			: base (
				IntPtr.Zero,
				JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the runtime has attached a Java object before this body
			// runs. Returning here keeps a second Java instance from being made.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// The three steps keep this order: start creation for this object's runtime type
				// with the ()V constructor, store the local reference with SetHandle, then finish
				// on that handle.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the getCanExportPrivateKey connector. It stays null until the first
		/// request and is reused afterwards.
		/// </summary>
		static Delegate cb_getCanExportPrivateKey;
		static Delegate GetGetCanExportPrivateKeyHandler ()
		{
			// The runtime calls this connector, which is named in the Register attribute below,
			// when it needs an entry point from Java into a managed subclass. The delegate type
			// must match n_GetCanExportPrivateKey exactly: env and this pointers in, bool out.
			if (cb_getCanExportPrivateKey == null)
				cb_getCanExportPrivateKey = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_Z (n_GetCanExportPrivateKey));
			// Returns the cached delegate, so the runtime gets the same instance every time it
			// asks.
			return cb_getCanExportPrivateKey;
		}

		static bool n_GetCanExportPrivateKey (IntPtr jnienv, IntPtr native__this)
		{
			// Entry point for Java calls on a managed subclass. DoNotTransfer leaves the caller's
			// local reference with Java, and reading the virtual property runs any override.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanExportPrivateKey;
		}

		public virtual unsafe bool CanExportPrivateKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='getCanExportPrivateKey']"
			[Register ("getCanExportPrivateKey", "()Z", "GetGetCanExportPrivateKeyHandler")]
			get {
				// Without an override, the value comes straight from Java. ()Z means no arguments
				// and a boolean result, which is read with InvokeVirtualBooleanMethod.
				const string __id = "getCanExportPrivateKey.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_getCanExportPublicKey;
		static Delegate GetGetCanExportPublicKeyHandler ()
		{
			// Built once on first use and kept in cb_getCanExportPublicKey. The wrapped method has
			// the same shape as the private-key variant: env and this in, bool out.
			if (cb_getCanExportPublicKey == null)
				cb_getCanExportPublicKey = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_Z (n_GetCanExportPublicKey));
			return cb_getCanExportPublicKey;
		}

		static bool n_GetCanExportPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			// Recovers the managed Ecc behind native__this, so a Java call reaches an override of
			// CanExportPublicKey.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanExportPublicKey;
		}

		public virtual unsafe bool CanExportPublicKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='getCanExportPublicKey']"
			[Register ("getCanExportPublicKey", "()Z", "GetGetCanExportPublicKeyHandler")]
			get {
				// Each read is a new Java call. The result is never cached on the managed side.
				const string __id = "getCanExportPublicKey.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_getCanImportPrivateKey;
		static Delegate GetGetCanImportPrivateKeyHandler ()
		{
			// Same lazy pattern as above: the first request creates the delegate around
			// n_GetCanImportPrivateKey, and later requests return the stored one.
			if (cb_getCanImportPrivateKey == null)
				cb_getCanImportPrivateKey = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_Z (n_GetCanImportPrivateKey));
			return cb_getCanImportPrivateKey;
		}

		static bool n_GetCanImportPrivateKey (IntPtr jnienv, IntPtr native__this)
		{
			// The Java object is looked up, not taken over, hence DoNotTransfer. The property read
			// dispatches to a subclass override if there is one.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanImportPrivateKey;
		}

		public virtual unsafe bool CanImportPrivateKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='getCanImportPrivateKey']"
			[Register ("getCanImportPrivateKey", "()Z", "GetGetCanImportPrivateKeyHandler")]
			get {
				// Asks Java getCanImportPrivateKey, with no arguments, and returns its boolean as
				// is.
				const string __id = "getCanImportPrivateKey.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_getCanImportPublicKey;
		static Delegate GetGetCanImportPublicKeyHandler ()
		{
			// Creates the connector delegate for getCanImportPublicKey, on the first request only.
			if (cb_getCanImportPublicKey == null)
				cb_getCanImportPublicKey = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_Z (n_GetCanImportPublicKey));
			return cb_getCanImportPublicKey;
		}

		static bool n_GetCanImportPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			// Java calls land here for managed subclasses, so an override of CanImportPublicKey
			// decides the answer.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanImportPublicKey;
		}

		public virtual unsafe bool CanImportPublicKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='getCanImportPublicKey']"
			[Register ("getCanImportPublicKey", "()Z", "GetGetCanImportPublicKeyHandler")]
			get {
				// Plain forwarding: the boolean from Java getCanImportPublicKey is returned
				// unchanged.
				const string __id = "getCanImportPublicKey.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I;
		static Delegate GetCanDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler ()
		{
			// After env and this, this delegate type carries one object reference and one int, and
			// it returns bool. That shape matches
			// n_CanDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I.
			if (cb_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I == null)
				cb_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLI_Z (n_CanDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I));
			return cb_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I;
		}

		static bool n_CanDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, int dataLen)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The private key handle from Java is wrapped as IPrivateKey without taking ownership.
			// dataLen arrives as a plain int.
			var privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			// The virtual CanDecrypt runs here, so a subclass override supplies the answer that
			// Java receives.
			return __this.CanDecrypt (privateKey, dataLen);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='canDecrypt']"
		[Register ("canDecrypt", "(Lcom/galvivo/crypto/foundation/PrivateKey;I)Z", "GetCanDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler")]
		public virtual unsafe bool CanDecrypt (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey, int dataLen)
		{
			// Two argument slots, in the order of the (PrivateKey;I)Z signature: slot 0 holds the
			// key handle and slot 1 holds dataLen. Swapping them would pass the wrong JNI types.
			const string __id = "canDecrypt.(Lcom/galvivo/crypto/foundation/PrivateKey;I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The key must derive from Java.Lang.Object, because the cast used to reach Handle
				// throws InvalidCastException for any other IPrivateKey. A null key is sent as
				// null.
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue (dataLen);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// Keeps privateKey alive until Java returns, because only its raw handle was
				// passed.
				GC.KeepAlive (privateKey);
			}
		}

		static Delegate cb_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I;
		static Delegate GetCanEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_IHandler ()
		{
			// Lazily wraps n_CanEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I. Like the
			// decrypt check, it takes a key reference and an int and returns bool.
			if (cb_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I == null)
				cb_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLI_Z (n_CanEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I));
			return cb_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I;
		}

		static bool n_CanEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey, int dataLen)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// publicKey is borrowed from the Java frame, so DoNotTransfer keeps ownership with the
			// caller.
			var publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			return __this.CanEncrypt (publicKey, dataLen);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='canEncrypt']"
		[Register ("canEncrypt", "(Lcom/galvivo/crypto/foundation/PublicKey;I)Z", "GetCanEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_IHandler")]
		public virtual unsafe bool CanEncrypt (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey, int dataLen)
		{
			// For example, CanEncrypt(key, 100) fills slot 0 with the key's handle and slot 1 with
			// 100, then returns Java's boolean.
			const string __id = "canEncrypt.(Lcom/galvivo/crypto/foundation/PublicKey;I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [1] = new JniArgumentValue (dataLen);
				// When this runs on a managed subclass, InvokeVirtualBooleanMethod uses a
				// non-virtual Java call. As a result, base.CanEncrypt from an override reaches
				// Java's own canEncrypt instead of looping back through n_CanEncrypt.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// The key wrapper must outlive the JNI call, which holds only its handle.
				GC.KeepAlive (publicKey);
			}
		}

		static Delegate cb_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_;
		static Delegate GetCanSign_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			// The canSign delegate takes a single object reference after env and this, and returns
			// bool.
			if (cb_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_Z (n_CanSign_Lcom_galvivo_crypto_foundation_PrivateKey_));
			return cb_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		static bool n_CanSign_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual CanSign, so an override answers Java's question.
			return __this.CanSign (privateKey);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='canSign']"
		[Register ("canSign", "(Lcom/galvivo/crypto/foundation/PrivateKey;)Z", "GetCanSign_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe bool CanSign (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey)
		{
			// One argument slot for the key. A null key reaches Java as null, and the answer is
			// whatever Java returns.
			const string __id = "canSign.(Lcom/galvivo/crypto/foundation/PrivateKey;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (privateKey);
			}
		}

		static Delegate cb_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_;
		static Delegate GetCanVerify_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			// Connector for canVerify, built on its first request and cached in the static field.
			if (cb_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_Z (n_CanVerify_Lcom_galvivo_crypto_foundation_PublicKey_));
			return cb_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_;
		}

		static bool n_CanVerify_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			// Runs the managed CanVerify for a public key handed in from Java.
			return __this.CanVerify (publicKey);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='canVerify']"
		[Register ("canVerify", "(Lcom/galvivo/crypto/foundation/PublicKey;)Z", "GetCanVerify_Lcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe bool CanVerify (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey)
		{
			// Mirror of CanSign for the public side: the key handle, or IntPtr.Zero, is the single
			// argument to canVerify.
			const string __id = "canVerify.(Lcom/galvivo/crypto/foundation/PublicKey;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (publicKey);
			}
		}

		static Delegate cb_close;
		static Delegate GetCloseHandler ()
		{
			// Close has its own connector, so a managed subclass can override Close and still be
			// called from Java.
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_V (n_Close));
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual Close on the managed object found for native__this.
			__this.Close ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='close']"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// Invokes the Java close only. The managed wrapper keeps its handle until it is
			// disposed.
			const string __id = "close.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_cyveRadKey_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
		static Delegate GetCyveRadKey_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			// The cyveRadKey delegate takes two object references and returns one. The returned
			// reference is the Java byte array made from the managed result.
			if (cb_cyveRadKey_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_cyveRadKey_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLL_L (n_CyveRadKey_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_));
			return cb_cyveRadKey_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		static IntPtr n_CyveRadKey_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey, IntPtr native_privateKey)
		{
			// native__this is resolved with jnienv to the managed Ecc. Both key handles are
			// wrapped without taking ownership.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			var privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			// The byte[] from CyveRadKey is copied into a new Java array, and that array's local
			// reference is returned to the Java caller.
			return JNIEnv.NewArray (__this.CyveRadKey (publicKey, privateKey));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='cyveRadKey']"
		[Register ("cyveRadKey", "(Lcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/PrivateKey;)[B", "GetCyveRadKey_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe byte[] CyveRadKey (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey, global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey)
		{
			// publicKey goes in slot 0 and privateKey in slot 1, in the order the Java signature
			// lists them.
			const string __id = "cyveRadKey.(Lcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/PrivateKey;)[B";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [1] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java byte[] is copied into a new managed array. TransferLocalRef
				// releases the local reference after the copy.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Both keys stay reachable until here, after Java has finished with their handles.
				GC.KeepAlive (publicKey);
				GC.KeepAlive (privateKey);
			}
		}

		static Delegate cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB;
		static Delegate GetDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler ()
		{
			// Delegate for decrypt: two object references in (the key and the data array), one
			// reference out.
			if (cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB == null)
				cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLL_L (n_Decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB));
			return cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB;
		}

		static IntPtr n_Decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, IntPtr native_data)
		{
			// Looks up the managed Ecc for the Java object. The key and the array below come from
			// the same Java frame.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			// The incoming Java array is copied into a new managed array, so the override works on
			// a copy.
			var data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override's result is turned into a new Java array before the input is copied
			// back. Its local reference is what Java receives.
			IntPtr __ret = JNIEnv.NewArray (__this.Decrypt (privateKey, data));
			// After the override returns, its possibly changed data is copied back into the
			// caller's Java array, so in-place edits stay visible to Java. A null array skips this
			// step.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='decrypt']"
		[Register ("decrypt", "(Lcom/galvivo/crypto/foundation/PrivateKey;[B)[B", "GetDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler")]
		public virtual unsafe byte[] Decrypt (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey, byte[] data)
		{
			const string __id = "decrypt.(Lcom/galvivo/crypto/foundation/PrivateKey;[B)[B";
			// The input is copied into a fresh Java array before the try block. For example, 16
			// bytes of data yield a 16-element Java byte[], which is passed in slot 1.
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Java result becomes a new managed byte[]. The array returned is not data
				// itself.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// This runs even if the Java call throws. The Java array's contents are copied
				// back into data, then the local reference is deleted so that repeated calls don't
				// accumulate JNI local references.
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (privateKey);
				GC.KeepAlive (data);
			}
		}

		static Delegate cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I;
		static Delegate GetDecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler ()
		{
			// Creates, once, the delegate for decryptedLen, which takes a key reference and an int
			// and returns an int.
			if (cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I == null)
				cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLI_I (n_DecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I));
			return cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I;
		}

		static int n_DecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, int dataLen)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			// The override of DecryptedLen gets the key and dataLen, and its int result goes back
			// to Java.
			return __this.DecryptedLen (privateKey, dataLen);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='decryptedLen']"
		[Register ("decryptedLen", "(Lcom/galvivo/crypto/foundation/PrivateKey;I)I", "GetDecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler")]
		public virtual unsafe int DecryptedLen (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey, int dataLen)
		{
			// Forwards the key and dataLen to Java decryptedLen and returns its int. No size is
			// worked out on the managed side.
			const string __id = "decryptedLen.(Lcom/galvivo/crypto/foundation/PrivateKey;I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue (dataLen);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				GC.KeepAlive (privateKey);
			}
		}

		static Delegate cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB;
		static Delegate GetEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayBHandler ()
		{
			// Connector for encrypt, with the same shape as decrypt: two references in, one out.
			if (cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB == null)
				cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLL_L (n_Encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB));
			return cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB;
		}

		static IntPtr n_Encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey, IntPtr native_data)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			// data is a managed copy of the Java array that was passed in.
			var data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override's ciphertext becomes a new Java array, and its local reference is
			// returned once the input has been written back.
			IntPtr __ret = JNIEnv.NewArray (__this.Encrypt (publicKey, data));
			// Writes the copy back into the caller's Java array, keeping any change the override
			// made.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='encrypt']"
		[Register ("encrypt", "(Lcom/galvivo/crypto/foundation/PublicKey;[B)[B", "GetEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayBHandler")]
		public virtual unsafe byte[] Encrypt (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey, byte[] data)
		{
			const string __id = "encrypt.(Lcom/galvivo/crypto/foundation/PublicKey;[B)[B";
			// A Java copy of data is made first. The finally block below copies back and deletes
			// it only when data is not null.
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [1] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					// The copy-back happens in the finally block, so if the Java method changed
					// the input array in place, data reflects that even on failure.
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (publicKey);
				GC.KeepAlive (data);
			}
		}

		static Delegate cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I;
		static Delegate GetEncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_IHandler ()
		{
			// Lazily built delegate for encryptedLen: a key reference and an int in, an int out.
			if (cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I == null)
				cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLI_I (n_EncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I));
			return cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I;
		}

		static int n_EncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey, int dataLen)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			// Lets a managed override report the encrypted size to Java.
			return __this.EncryptedLen (publicKey, dataLen);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='encryptedLen']"
		[Register ("encryptedLen", "(Lcom/galvivo/crypto/foundation/PublicKey;I)I", "GetEncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_IHandler")]
		public virtual unsafe int EncryptedLen (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey, int dataLen)
		{
			// dataLen goes to Java as is (for example, 48 in slot 1), and the int from
			// encryptedLen is returned unchanged.
			const string __id = "encryptedLen.(Lcom/galvivo/crypto/foundation/PublicKey;I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [1] = new JniArgumentValue (dataLen);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				GC.KeepAlive (publicKey);
			}
		}

		static Delegate cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
		static Delegate GetExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			// Connector delegate for exportPrivateKey: one object reference in, one out.
			if (cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_L (n_ExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_));
			return cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		static IntPtr n_ExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the RawPrivateKey from the override into a local reference
			// that Java can receive.
			return JNIEnv.ToLocalJniHandle (__this.ExportPrivateKey (privateKey));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='exportPrivateKey']"
		[Register ("exportPrivateKey", "(Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;", "GetExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPrivateKey ExportPrivateKey (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey)
		{
			// Passes the key handle to exportPrivateKey and expects a RawPrivateKey back.
			const string __id = "exportPrivateKey.(Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned object. TransferLocalRef hands its local reference to the new
				// wrapper, and a null result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (privateKey);
			}
		}

		static Delegate cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
		static Delegate GetExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			// Created on the first request, like the other connectors, and wraps
			// n_ExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_.
			if (cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_L (n_ExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_));
			return cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
		}

		static IntPtr n_ExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			// The RawPublicKey from the override is handed back to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.ExportPublicKey (publicKey));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='exportPublicKey']"
		[Register ("exportPublicKey", "(Lcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;", "GetExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPublicKey ExportPublicKey (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey)
		{
			// Same flow as ExportPrivateKey, for a public key, and it returns a RawPublicKey
			// wrapper.
			const string __id = "exportPublicKey.(Lcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (publicKey);
			}
		}

		static Delegate cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_;
		static Delegate GetGenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_Handler ()
		{
			// Delegate for generateEphemeralKey, which takes a Key reference and returns a
			// PrivateKey reference.
			if (cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ == null)
				cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_L (n_GenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_));
			return cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_;
		}

		static IntPtr n_GenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Following the Java parameter type Key, the argument is wrapped as IKey rather than
			// as IPublicKey or IPrivateKey.
			var key = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (native_key, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GenerateEphemeralKey (key));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='generateEphemeralKey']"
		[Register ("generateEphemeralKey", "(Lcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetGenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey GenerateEphemeralKey (global::Com.Galvivo.Crypto.Foundation.IKey key)
		{
			// Sends the key handle to generateEphemeralKey and wraps the PrivateKey that Java
			// returns.
			const string __id = "generateEphemeralKey.(Lcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (key == null ? IntPtr.Zero : ((global::Java.Lang.Object) key).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is wrapped as IPrivateKey with TransferLocalRef, and a null result
				// from Java gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (key);
			}
		}

		static Delegate cb_generateKey_Lcom_galvivo_crypto_foundation_AlgId_;
		static Delegate GetGenerateKey_Lcom_galvivo_crypto_foundation_AlgId_Handler ()
		{
			// Connector for generateKey, which takes an AlgId reference and returns a PrivateKey
			// reference.
			if (cb_generateKey_Lcom_galvivo_crypto_foundation_AlgId_ == null)
				cb_generateKey_Lcom_galvivo_crypto_foundation_AlgId_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_L (n_GenerateKey_Lcom_galvivo_crypto_foundation_AlgId_));
			return cb_generateKey_Lcom_galvivo_crypto_foundation_AlgId_;
		}

		static IntPtr n_GenerateKey_Lcom_galvivo_crypto_foundation_AlgId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// algId is wrapped as the AlgId class, and the override's IPrivateKey goes back to
			// Java as a local reference.
			var algId = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_algId, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GenerateKey (algId));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='generateKey']"
		[Register ("generateKey", "(Lcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetGenerateKey_Lcom_galvivo_crypto_foundation_AlgId_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey GenerateKey (global::Com.Galvivo.Crypto.Foundation.AlgId algId)
		{
			// Asks Java generateKey for a new private key of the given AlgId. A null algId reaches
			// Java as null.
			const string __id = "generateKey.(Lcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (algId == null ? IntPtr.Zero : ((global::Java.Lang.Object) algId).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (algId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='getInstance']"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/Ecc;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.Ecc GetInstance (long cCtx)
		{
			// Static and registered with an empty connector, so there is no n_ callback and no
			// override. The long cCtx is the only argument.
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/Ecc;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cCtx);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The Ecc returned by getInstance is wrapped with TransferLocalRef. A null Java
				// result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
		static Delegate GetImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
		{
			// Builds the importPrivateKey delegate on the first request: one reference in, one
			// reference out.
			if (cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
				cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_L (n_ImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_));
			return cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
		}

		static IntPtr n_ImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rawKey)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The raw key arrives as the concrete RawPrivateKey class, so no interface cast is
			// involved.
			var rawKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_rawKey, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ImportPrivateKey (rawKey));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='importPrivateKey']"
		[Register ("importPrivateKey", "(Lcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey ImportPrivateKey (global::Com.Galvivo.Crypto.Foundation.RawPrivateKey rawKey)
		{
			// Passes the RawPrivateKey to Java importPrivateKey and wraps the PrivateKey it
			// returns as IPrivateKey.
			const string __id = "importPrivateKey.(Lcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// rawKey.Handle is read directly because RawPrivateKey is a class. A null rawKey
				// goes over as IntPtr.Zero.
				__args [0] = new JniArgumentValue (rawKey == null ? IntPtr.Zero : rawKey.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives the returned reference to the new wrapper, and null from
				// Java gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (rawKey);
			}
		}

		static Delegate cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
		static Delegate GetImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
		{
			// Connector for importPublicKey, cached after it is first created.
			if (cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ == null)
				cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_L (n_ImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_));
			return cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
		}

		static IntPtr n_ImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rawKey)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming RawPublicKey and returns the override's IPublicKey to Java as a
			// local reference.
			var rawKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_rawKey, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ImportPublicKey (rawKey));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='importPublicKey']"
		[Register ("importPublicKey", "(Lcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;", "GetImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey ImportPublicKey (global::Com.Galvivo.Crypto.Foundation.RawPublicKey rawKey)
		{
			// Counterpart of ImportPrivateKey for public keys: RawPublicKey in, IPublicKey out.
			const string __id = "importPublicKey.(Lcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (rawKey == null ? IntPtr.Zero : rawKey.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (rawKey);
			}
		}

		static Delegate cb_kemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_;
		static Delegate GetKemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			// The kemDecapsulate delegate takes the array reference first and the key reference
			// second, matching the Java parameter order.
			if (cb_kemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_kemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLL_L (n_KemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_));
			return cb_kemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		static IntPtr n_KemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_encapsulatedKey, IntPtr native_privateKey)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// encapsulatedKey is a managed copy of the Java array, and the key is wrapped without
			// taking ownership.
			var encapsulatedKey = (byte[]) JNIEnv.GetArray (native_encapsulatedKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.KemDecapsulate (encapsulatedKey, privateKey));
			// Copies the possibly changed array back to Java, so the caller sees any edits made by
			// an override.
			if (encapsulatedKey != null)
				JNIEnv.CopyArray (encapsulatedKey, native_encapsulatedKey);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='kemDecapsulate']"
		[Register ("kemDecapsulate", "([BLcom/galvivo/crypto/foundation/PrivateKey;)[B", "GetKemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe byte[] KemDecapsulate (byte[] encapsulatedKey, global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey)
		{
			// Unlike Decrypt, here the byte array is argument 0 and the key is argument 1.
			const string __id = "kemDecapsulate.([BLcom/galvivo/crypto/foundation/PrivateKey;)[B";
			// For example, a 20-byte encapsulatedKey becomes a 20-element Java byte[] before the
			// call.
			IntPtr native_encapsulatedKey = global::Android.Runtime.JNIEnv.NewArray (encapsulatedKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_encapsulatedKey);
				__args [1] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Java's byte[] result is copied into a new managed array, and its local reference
				// is released.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// This is in the finally block, so it runs on failure too. The Java array is
				// copied back into encapsulatedKey and its local reference is deleted; both steps
				// are skipped when the input was null.
				if (encapsulatedKey != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_encapsulatedKey, encapsulatedKey);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_encapsulatedKey);
				}
				GC.KeepAlive (encapsulatedKey);
				GC.KeepAlive (privateKey);
			}
		}

		static Delegate cb_kemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_;
		static Delegate GetKemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			// Delegate for kemEncapsulate: one PublicKey reference in, one result reference out.
			if (cb_kemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_kemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_L (n_KemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_));
			return cb_kemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_;
		}

		static IntPtr n_KemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			// The KemKemEncapsulateResult from the override is returned to Java as a local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.KemEncapsulate (publicKey));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='kemEncapsulate']"
		[Register ("kemEncapsulate", "(Lcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/KemKemEncapsulateResult;", "GetKemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.KemKemEncapsulateResult KemEncapsulate (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey)
		{
			// Sends the public key to kemEncapsulate and wraps the single result object that Java
			// returns.
			const string __id = "kemEncapsulate.(Lcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/KemKemEncapsulateResult;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Everything the call produces arrives as one KemKemEncapsulateResult object. Null
				// from Java gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KemKemEncapsulateResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (publicKey);
			}
		}

		static Delegate cb_kemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_;
		static Delegate GetKemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			// Connector for kemEncapsulatedKeyLen: one reference in, an int out.
			if (cb_kemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_kemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_I (n_KemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_));
			return cb_kemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_;
		}

		static int n_KemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			// Returns the override's length to Java as an int.
			return __this.KemEncapsulatedKeyLen (publicKey);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='kemEncapsulatedKeyLen']"
		[Register ("kemEncapsulatedKeyLen", "(Lcom/galvivo/crypto/foundation/PublicKey;)I", "GetKemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe int KemEncapsulatedKeyLen (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey)
		{
			// Forwards the public key and returns the int from kemEncapsulatedKeyLen unchanged.
			const string __id = "kemEncapsulatedKeyLen.(Lcom/galvivo/crypto/foundation/PublicKey;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				GC.KeepAlive (publicKey);
			}
		}

		static Delegate cb_kemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_;
		static Delegate GetKemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_Handler ()
		{
			// Creates the kemSharedKeyLen delegate once and reuses it.
			if (cb_kemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_ == null)
				cb_kemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_I (n_KemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_));
			return cb_kemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_;
		}

		static int n_KemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var key = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (native_key, JniHandleOwnership.DoNotTransfer);
			// The key arrives as IKey, and the override's int result goes back to Java.
			return __this.KemSharedKeyLen (key);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='kemSharedKeyLen']"
		[Register ("kemSharedKeyLen", "(Lcom/galvivo/crypto/foundation/Key;)I", "GetKemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_Handler")]
		public virtual unsafe int KemSharedKeyLen (global::Com.Galvivo.Crypto.Foundation.IKey key)
		{
			// Like SharedKeyLen below, this takes any IKey, but it calls the separate Java method
			// kemSharedKeyLen.
			const string __id = "kemSharedKeyLen.(Lcom/galvivo/crypto/foundation/Key;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (key == null ? IntPtr.Zero : ((global::Java.Lang.Object) key).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				GC.KeepAlive (key);
			}
		}

		static Delegate cb_setEcies_Lcom_galvivo_crypto_foundation_Ecies_;
		static Delegate GetSetEcies_Lcom_galvivo_crypto_foundation_Ecies_Handler ()
		{
			// setEcies returns nothing, so this delegate takes one reference and returns void.
			if (cb_setEcies_Lcom_galvivo_crypto_foundation_Ecies_ == null)
				cb_setEcies_Lcom_galvivo_crypto_foundation_Ecies_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_SetEcies_Lcom_galvivo_crypto_foundation_Ecies_));
			return cb_setEcies_Lcom_galvivo_crypto_foundation_Ecies_;
		}

		static void n_SetEcies_Lcom_galvivo_crypto_foundation_Ecies_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ecies)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Ecies is a concrete class, so the Java object is wrapped directly as Ecies.
			var ecies = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecies> (native_ecies, JniHandleOwnership.DoNotTransfer);
			__this.SetEcies (ecies);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='setEcies']"
		[Register ("setEcies", "(Lcom/galvivo/crypto/foundation/Ecies;)V", "GetSetEcies_Lcom_galvivo_crypto_foundation_Ecies_Handler")]
		public virtual unsafe void SetEcies (global::Com.Galvivo.Crypto.Foundation.Ecies ecies)
		{
			// Passes the Ecies object's handle to Java setEcies. No value comes back.
			const string __id = "setEcies.(Lcom/galvivo/crypto/foundation/Ecies;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Ecies is reached through its own Handle, and null is sent as IntPtr.Zero.
				__args [0] = new JniArgumentValue (ecies == null ? IntPtr.Zero : ecies.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive covers only this call. It does not keep ecies alive afterwards.
				GC.KeepAlive (ecies);
			}
		}

		static Delegate cb_setRandom_Lcom_galvivo_crypto_foundation_Random_;
		static Delegate GetSetRandom_Lcom_galvivo_crypto_foundation_Random_Handler ()
		{
			// Connector for setRandom: one reference in, void out.
			if (cb_setRandom_Lcom_galvivo_crypto_foundation_Random_ == null)
				cb_setRandom_Lcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_SetRandom_Lcom_galvivo_crypto_foundation_Random_));
			return cb_setRandom_Lcom_galvivo_crypto_foundation_Random_;
		}

		static void n_SetRandom_Lcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, IntPtr native_random)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Following the Java parameter type Random, the random source is wrapped as IRandom.
			var random = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_random, JniHandleOwnership.DoNotTransfer);
			__this.SetRandom (random);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='setRandom']"
		[Register ("setRandom", "(Lcom/galvivo/crypto/foundation/Random;)V", "GetSetRandom_Lcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe void SetRandom (global::Com.Galvivo.Crypto.Foundation.IRandom random)
		{
			// Passes the IRandom to Java setRandom. As with the key interfaces, the implementation
			// must derive from Java.Lang.Object for the cast to work.
			const string __id = "setRandom.(Lcom/galvivo/crypto/foundation/Random;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (random == null ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Protects random only until setRandom returns.
				GC.KeepAlive (random);
			}
		}

		static Delegate cb_setupDefaults;
		static Delegate GetSetupDefaultsHandler ()
		{
			// Delegate for setupDefaults, which takes nothing besides env and this and returns
			// void.
			if (cb_setupDefaults == null)
				cb_setupDefaults = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_V (n_SetupDefaults));
			return cb_setupDefaults;
		}

		static void n_SetupDefaults (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed SetupDefaults, including any override, when Java calls
			// setupDefaults.
			__this.SetupDefaults ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='setupDefaults']"
		[Register ("setupDefaults", "()V", "GetSetupDefaultsHandler")]
		public virtual unsafe void SetupDefaults ()
		{
			// There is no argument buffer, because setupDefaults has the ()V signature.
			const string __id = "setupDefaults.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_sharedKeyLen_Lcom_galvivo_crypto_foundation_Key_;
		static Delegate GetSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_Handler ()
		{
			// Builds the sharedKeyLen delegate lazily: one key reference in, an int out.
			if (cb_sharedKeyLen_Lcom_galvivo_crypto_foundation_Key_ == null)
				cb_sharedKeyLen_Lcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_I (n_SharedKeyLen_Lcom_galvivo_crypto_foundation_Key_));
			return cb_sharedKeyLen_Lcom_galvivo_crypto_foundation_Key_;
		}

		static int n_SharedKeyLen_Lcom_galvivo_crypto_foundation_Key_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var key = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (native_key, JniHandleOwnership.DoNotTransfer);
			// The override's SharedKeyLen result is returned to Java as an int.
			return __this.SharedKeyLen (key);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='sharedKeyLen']"
		[Register ("sharedKeyLen", "(Lcom/galvivo/crypto/foundation/Key;)I", "GetSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_Handler")]
		public virtual unsafe int SharedKeyLen (global::Com.Galvivo.Crypto.Foundation.IKey key)
		{
			// Forwards the key handle to Java sharedKeyLen. The length is computed entirely in
			// Java.
			const string __id = "sharedKeyLen.(Lcom/galvivo/crypto/foundation/Key;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (key == null ? IntPtr.Zero : ((global::Java.Lang.Object) key).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				GC.KeepAlive (key);
			}
		}

		static Delegate cb_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
		static Delegate GetSignHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler ()
		{
			// signHash takes three references (the key, the AlgId and the digest array) and
			// returns one, the signature array.
			if (cb_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB == null)
				cb_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLLL_L (n_SignHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB));
			return cb_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
		}

		static IntPtr n_SignHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, IntPtr native_hashId, IntPtr native_digest)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			var hashId = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_hashId, JniHandleOwnership.DoNotTransfer);
			// Only the digest needs copying in. The key and the hash id are wrapped without taking
			// ownership.
			var digest = (byte[]) JNIEnv.GetArray (native_digest, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// SignHash runs first, and the signature it returns is copied into a fresh Java array
			// for the caller.
			IntPtr __ret = JNIEnv.NewArray (__this.SignHash (privateKey, hashId, digest));
			// Copies the digest back into the Java array after the override has run, so any
			// in-place change reaches the caller.
			if (digest != null)
				JNIEnv.CopyArray (digest, native_digest);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='signHash']"
		[Register ("signHash", "(Lcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/AlgId;[B)[B", "GetSignHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler")]
		public virtual unsafe byte[] SignHash (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey, global::Com.Galvivo.Crypto.Foundation.AlgId hashId, byte[] digest)
		{
			// The Java signature lists the key, the hash id and the digest in that order, which
			// fixes the three argument slots below.
			const string __id = "signHash.(Lcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/AlgId;[B)[B";
			// For instance, a 32-byte digest becomes a 32-element Java byte[] that goes in slot 2.
			IntPtr native_digest = global::Android.Runtime.JNIEnv.NewArray (digest);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [1] = new JniArgumentValue (hashId == null ? IntPtr.Zero : ((global::Java.Lang.Object) hashId).Handle);
				__args [2] = new JniArgumentValue (native_digest);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The signature array from Java is copied into a new managed byte[], and the local
				// reference is freed.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Runs on success and failure alike: digest receives the Java array's contents and
				// the local reference is deleted, unless digest was null.
				if (digest != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_digest, digest);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_digest);
				}
				GC.KeepAlive (privateKey);
				GC.KeepAlive (hashId);
				GC.KeepAlive (digest);
			}
		}

		static Delegate cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_;
		static Delegate GetSignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			// Connector delegate for signatureLen: a key reference in, an int out.
			if (cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_I (n_SignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_));
			return cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		static int n_SignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			// Reports the override's signature length back to Java.
			return __this.SignatureLen (privateKey);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='signatureLen']"
		[Register ("signatureLen", "(Lcom/galvivo/crypto/foundation/PrivateKey;)I", "GetSignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe int SignatureLen (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey)
		{
			// Passes only the private key to Java signatureLen and returns its int.
			const string __id = "signatureLen.(Lcom/galvivo/crypto/foundation/PrivateKey;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				GC.KeepAlive (privateKey);
			}
		}

		static Delegate cb_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB;
		static Delegate GetVerifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayBHandler ()
		{
			// verifyHash takes four references (the key, the hash id, the digest and the
			// signature) and returns bool, so this delegate type carries four object slots.
			if (cb_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB == null)
				cb_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLLLL_Z (n_VerifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB));
			return cb_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB;
		}

		static bool n_VerifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey, IntPtr native_hashId, IntPtr native_digest, IntPtr native_signature)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			var hashId = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_hashId, JniHandleOwnership.DoNotTransfer);
			var digest = (byte[]) JNIEnv.GetArray (native_digest, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Both byte arrays are copied into managed arrays before the override runs.
			var signature = (byte[]) JNIEnv.GetArray (native_signature, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override's verdict is held in __ret while the arrays are copied back.
			bool __ret = __this.VerifyHash (publicKey, hashId, digest, signature);
			// Each array is copied back separately, so a null digest doesn't stop the signature
			// copy.
			if (digest != null)
				JNIEnv.CopyArray (digest, native_digest);
			if (signature != null)
				JNIEnv.CopyArray (signature, native_signature);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Ecc']/method[@name='verifyHash']"
		[Register ("verifyHash", "(Lcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/AlgId;[B[B)Z", "GetVerifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayBHandler")]
		public virtual unsafe bool VerifyHash (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey, global::Com.Galvivo.Crypto.Foundation.AlgId hashId, byte[] digest, byte[] signature)
		{
			const string __id = "verifyHash.(Lcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/AlgId;[B[B)Z";
			IntPtr native_digest = global::Android.Runtime.JNIEnv.NewArray (digest);
			// Two Java arrays are made before the try block, one per byte[]. With a 32-byte digest
			// and a 64-byte signature, slots 2 and 3 get arrays of 32 and 64 elements.
			IntPtr native_signature = global::Android.Runtime.JNIEnv.NewArray (signature);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [1] = new JniArgumentValue (hashId == null ? IntPtr.Zero : ((global::Java.Lang.Object) hashId).Handle);
				__args [2] = new JniArgumentValue (native_digest);
				__args [3] = new JniArgumentValue (native_signature);
				// The boolean comes straight from Java verifyHash. No byte array is returned.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// In the finally block, each non-null input array gets the Java contents copied
				// back and its local reference deleted, independently of the other array.
				if (digest != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_digest, digest);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_digest);
				}
				if (signature != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_signature, signature);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_signature);
				}
				GC.KeepAlive (publicKey);
				GC.KeepAlive (hashId);
				GC.KeepAlive (digest);
				GC.KeepAlive (signature);
			}
		}

		/// <summary>
		/// One table per type, binding "com/galvivo/crypto/foundation/Ecc" to typeof(Ecc). Every id
		/// string in this class is resolved through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/Ecc", typeof (Ecc));
	}
}
