/*
 * Wraps a Java key-algorithm object in a managed peer so C# code can call it, and lets Java call
 * into managed subclasses that override its methods. Each public member packs its arguments into
 * JNI values, calls the matching Java method through the shared _members table by a
 * name-and-signature key, and unwraps the result. Byte arrays cross as fresh Java copies and are
 * copied back afterwards. Each member also has a cached delegate, a handler and an n_ callback
 * that carry calls from Java back to the virtual C# member. The operations cover key import,
 * export and combining, encryption and signing with length queries, setters for random, hash and
 * cipher objects, and Close.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

	/// <summary>
	/// Binds this type to the Java class named in the attribute; DoNotGenerateAcw treats that Java
	/// class as already existing, so no Java-side wrapper is made for this type itself. Every
	/// member of the four implemented interfaces is met by the virtual members below, and all of
	/// them forward to Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/HybridKeyAlg", DoNotGenerateAcw=true)]
	public class HybridKeyAlg : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IKeyAlg, global::Com.Galvivo.Crypto.Foundation.IKeyCipher, global::Com.Galvivo.Crypto.Foundation.IKeySigner, global::Java.Lang.IAutoCloseable {
		/// <summary>
		/// Cached delegate for the Java-to-managed path of getCanExportPrivateKey; it stays null
		/// until its handler is first asked for it, then the same instance is reused.
		/// </summary>
		static Delegate cb_getCanExportPrivateKey;
#pragma warning disable 0169
		/// <summary>
		/// Reached only by the name given in the getter's Register attribute, when the runtime
		/// registers a managed subclass that overrides the property; no C# code calls it, which is
		/// why the unused-member warning is disabled around it. JNINativeWrapper wraps the callback
		/// so a managed exception is marshalled to the Java caller instead of unwinding through
		/// JNI.
		/// </summary>
		static Delegate GetGetCanExportPrivateKeyHandler ()
		{
			// Created on first request only; later registrations get the cached delegate, which
			// always wraps the same static callback.
			if (cb_getCanExportPrivateKey == null)
				cb_getCanExportPrivateKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetCanExportPrivateKey);
			return cb_getCanExportPrivateKey;
		}

		/// <summary>
		/// Java enters here when getCanExportPrivateKey runs on an object whose managed class
		/// overrides the property. DoNotTransfer leaves the incoming reference owned by the JNI
		/// call frame, so it is neither deleted nor kept, and the virtual property then dispatches
		/// to the override.
		/// </summary>
		static bool n_GetCanExportPrivateKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanExportPrivateKey;
		}
#pragma warning restore 0169

		public virtual unsafe bool CanExportPrivateKey {
			// Links the getter to the Java method getCanExportPrivateKey, its signature and the
			// handler method above; changing any of the three strings breaks the link between Java
			// and managed code.
			[global::Android.Runtime.Register ("getCanExportPrivateKey", "()Z", "GetGetCanExportPrivateKeyHandler")]
			get {
				// Lookup key: the Java method name, a dot, then its JNI signature; "()Z" means no
				// arguments and a boolean result, and _members caches the resolved method ID under
				// this key after the first call.
				const string __id = "getCanExportPrivateKey.()Z";
				// Passing null means no arguments. A virtual Java call is made when this object's
				// managed type is exactly this class; for a managed subclass the call goes to this
				// class's Java method directly, so an override that calls base does not loop back
				// into itself.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Reads and writes the Java instance field cCtx directly, with no Java getter or setter in
		/// between, so every access goes straight to the field on the Java object.
		/// </summary>
		[global::Android.Runtime.Register ("cCtx")]
		public long CCtx {
			get {
				// The ".J" suffix marks the field's JNI type as long, matching the 64-bit C#
				// property; both accessors use the same key and so share one cached field ID.
				const string __id = "cCtx.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
		}
			set {
				const string __id = "cCtx.J";
				try {
					// The value is written to the Java field at once; nothing here checks it, so
					// any long is stored exactly as given.
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getCanExportPublicKey, filled on first request like the private-key
		/// one above.
		/// </summary>
		static Delegate cb_getCanExportPublicKey;
#pragma warning disable 0169
		/// <summary>
		/// Resolved by name from the Register attribute on CanExportPublicKey; returns the cached
		/// wrapped delegate.
		/// </summary>
		static Delegate GetGetCanExportPublicKeyHandler ()
		{
			if (cb_getCanExportPublicKey == null)
				cb_getCanExportPublicKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetCanExportPublicKey);
			return cb_getCanExportPublicKey;
		}

		/// <summary>
		/// Callback for Java calls to getCanExportPublicKey on a managed subclass; looks up the
		/// peer without taking the reference and returns the virtual property's value.
		/// </summary>
		static bool n_GetCanExportPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanExportPublicKey;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean capability reported by the Java object; this side computes nothing and keeps no
		/// copy, so every read crosses JNI again.
		/// </summary>
		public virtual bool CanExportPublicKey {
			[global::Android.Runtime.Register ("getCanExportPublicKey", "()Z", "GetGetCanExportPublicKeyHandler")]
			get {
				const string __id = "getCanExportPublicKey.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for getCanImportPrivateKey, created by the handler below on first use.
		/// </summary>
		static Delegate cb_getCanImportPrivateKey;
#pragma warning disable 0169
		static Delegate GetGetCanImportPrivateKeyHandler ()
		{
			if (cb_getCanImportPrivateKey == null)
				cb_getCanImportPrivateKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetCanImportPrivateKey);
			return cb_getCanImportPrivateKey;
		}

		/// <summary>
		/// Java-to-managed entry for getCanImportPrivateKey; the peer lookup leaves the reference
		/// with the JNI frame and the virtual getter does the rest.
		/// </summary>
		static bool n_GetCanImportPrivateKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanImportPrivateKey;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reports, through Java, whether raw private keys can be imported; callers can test it
		/// before ImportPrivateKey, but ImportPrivateKey itself does not check it on this side.
		/// </summary>
		public virtual bool CanImportPrivateKey {
			[global::Android.Runtime.Register ("getCanImportPrivateKey", "()Z", "GetGetCanImportPrivateKeyHandler")]
			get {
				const string __id = "getCanImportPrivateKey.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for getCanImportPublicKey.
		/// </summary>
		static Delegate cb_getCanImportPublicKey;
#pragma warning disable 0169
		static Delegate GetGetCanImportPublicKeyHandler ()
		{
			if (cb_getCanImportPublicKey == null)
				cb_getCanImportPublicKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetCanImportPublicKey);
			return cb_getCanImportPublicKey;
		}

		/// <summary>
		/// Callback that lets a managed override of CanImportPublicKey answer Java callers.
		/// </summary>
		static bool n_GetCanImportPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanImportPublicKey;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reports, through Java, whether raw public keys can be imported; nothing checks it on
		/// this side before ImportPublicKey is called.
		/// </summary>
		public virtual bool CanImportPublicKey {
			[global::Android.Runtime.Register ("getCanImportPublicKey", "()Z", "GetGetCanImportPublicKeyHandler")]
			get {
				const string __id = "getCanImportPublicKey.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for canDecrypt; its marshal type takes two handles plus an int and
		/// returns a boolean, matching the Java signature.
		/// </summary>
		static Delegate cb_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I;
#pragma warning disable 0169
		static Delegate GetCanDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler ()
		{
			if (cb_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I == null)
				cb_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_CanDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I);
			return cb_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I;
		}

		/// <summary>
		/// Java calls this when canDecrypt runs on a managed subclass. Both the peer and the key
		/// come from raw handles without taking ownership; a null key handle becomes a null
		/// IPrivateKey, which is passed on to the override unchanged.
		/// </summary>
		static bool n_CanDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CanDecrypt (privateKey, dataLen);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks Java whether this private key can decrypt input of dataLen bytes. In the signature,
		/// "(L...PrivateKey;I)Z" means one object, one int and a boolean result.
		/// </summary>
		[global::Android.Runtime.Register ("canDecrypt", "(Lcom/galvivo/crypto/foundation/PrivateKey;I)Z", "GetCanDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler")]
		public virtual unsafe bool CanDecrypt (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey, int dataLen)
		{
			const string __id = "canDecrypt.(Lcom/galvivo/crypto/foundation/PrivateKey;I)Z";
			// A null key goes to Java as a null reference rather than being rejected here, so the
			// Java method decides what null means. A non-null key is cast to Java.Lang.Object to
			// reach its handle, so an IPrivateKey not derived from Java.Lang.Object throws
			// InvalidCastException.
			IntPtr native_privateKey = privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle;
			try {
				// Arguments sit in a stack buffer in Java parameter order: for CanDecrypt(key,
				// 256), slot 0 holds the key handle and slot 1 holds the int 256.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_privateKey);
				__args [1] = new JniArgumentValue (dataLen);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the key's managed wrapper reachable until the Java call has returned, so a
				// finalizer cannot release the reference the call is still using.
				GC.KeepAlive (privateKey);
			}
		}

		/// <summary>
		/// Cached delegate for canEncrypt, same shape as the canDecrypt one.
		/// </summary>
		static Delegate cb_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I;
#pragma warning disable 0169
		static Delegate GetCanEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_IHandler ()
		{
			if (cb_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I == null)
				cb_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_CanEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I);
			return cb_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I;
		}

		/// <summary>
		/// Callback for canEncrypt on managed subclasses; a null public-key handle arrives as null.
		/// </summary>
		static bool n_CanEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CanEncrypt (publicKey, dataLen);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks Java whether this public key can encrypt dataLen bytes; the result is passed back
		/// unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("canEncrypt", "(Lcom/galvivo/crypto/foundation/PublicKey;I)Z", "GetCanEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_IHandler")]
		public virtual unsafe bool CanEncrypt (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey, int dataLen)
		{
			const string __id = "canEncrypt.(Lcom/galvivo/crypto/foundation/PublicKey;I)Z";
			// Same null handling as CanDecrypt: null becomes a null Java reference, and any other
			// value must be a Java.Lang.Object.
			IntPtr native_publicKey = publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_publicKey);
				__args [1] = new JniArgumentValue (dataLen);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (publicKey);
			}
		}

		/// <summary>
		/// Cached delegate for canSign; its marshal type takes a single object argument and returns
		/// a boolean.
		/// </summary>
		static Delegate cb_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_;
#pragma warning disable 0169
		static Delegate GetCanSign_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CanSign_Lcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_canSign_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Callback for canSign; the key is looked up without ownership and handed to the virtual
		/// CanSign.
		/// </summary>
		static bool n_CanSign_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CanSign (privateKey);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks Java whether this private key can produce signatures; only one argument, so the
		/// stack buffer has a single slot.
		/// </summary>
		[global::Android.Runtime.Register ("canSign", "(Lcom/galvivo/crypto/foundation/PrivateKey;)Z", "GetCanSign_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe bool CanSign (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey)
		{
			const string __id = "canSign.(Lcom/galvivo/crypto/foundation/PrivateKey;)Z";
			IntPtr native_privateKey = privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_privateKey);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (privateKey);
			}
		}

		/// <summary>
		/// Cached delegate for canVerify.
		/// </summary>
		static Delegate cb_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_;
#pragma warning disable 0169
		static Delegate GetCanVerify_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CanVerify_Lcom_galvivo_crypto_foundation_PublicKey_);
			return cb_canVerify_Lcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Callback for canVerify; the public key is looked up without ownership and passed to the
		/// virtual method.
		/// </summary>
		static bool n_CanVerify_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CanVerify (publicKey);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks Java whether this public key can check signatures; the key is kept alive until the
		/// call ends.
		/// </summary>
		[global::Android.Runtime.Register ("canVerify", "(Lcom/galvivo/crypto/foundation/PublicKey;)Z", "GetCanVerify_Lcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe bool CanVerify (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey)
		{
			const string __id = "canVerify.(Lcom/galvivo/crypto/foundation/PublicKey;)Z";
			IntPtr native_publicKey = publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_publicKey);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (publicKey);
			}
		}

		/// <summary>
		/// Cached delegate for close, so a managed subclass can take part in Java-side closing.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Java calls this when close runs on a managed subclass; the override's Close is then run
		/// on the managed peer.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to the Java close() required by IAutoCloseable. It does not call Dispose, so
		/// this managed wrapper and its JNI reference remain until disposed or collected.
		/// </summary>
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			try {
				// A void call with no arguments; nothing is returned or unwrapped.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for decrypt; its marshal type takes two object handles and returns one.
		/// </summary>
		static Delegate cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB;
#pragma warning disable 0169
		static Delegate GetDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler ()
		{
			if (cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB == null)
				cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB);
			return cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB;
		}

		/// <summary>
		/// Java-to-managed path for decrypt. The Java byte[] is copied into a new managed array,
		/// the override runs on that copy, and any changes it made are written back to the caller's
		/// Java array before the result is returned.
		/// </summary>
		static IntPtr n_Decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, IntPtr native_data)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			// GetArray makes a managed copy of the Java array; a null Java array becomes a null
			// byte[].
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] __ret = __this.Decrypt (privateKey, data);
			// The copy-back keeps in-place edits visible to the Java caller; it is skipped for a
			// null input because there is no array to write to.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			// NewArray allocates a new Java byte[] holding the result and returns it as a local
			// reference for JNI to hand back; a null result becomes a null reference.
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Decrypts data with the private key by calling Java decrypt; the returned bytes are a new
		/// managed array, separate from data.
		/// </summary>
		[global::Android.Runtime.Register ("decrypt", "(Lcom/galvivo/crypto/foundation/PrivateKey;[B)[B", "GetDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler")]
		public virtual unsafe byte[] Decrypt (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey, byte[] data)
		{
			const string __id = "decrypt.(Lcom/galvivo/crypto/foundation/PrivateKey;[B)[B";
			IntPtr native_privateKey = privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle;
			// data is copied into a new Java byte[] before the call: a 48-byte input becomes a
			// 48-element Java array, and a null input becomes a null reference that the finally
			// block skips.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_privateKey);
				__args [1] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the result reference to GetArray, which copies it into a
				// managed byte[] and deletes the local reference; a null Java result comes back as
				// null.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Runs whether the call returned or threw. Changes Java made to its copy are
				// copied back into the caller's array, then the temporary Java array is deleted so
				// local references do not build up over repeated calls.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Both the key wrapper and the managed array stay reachable until cleanup has
				// finished.
				GC.KeepAlive (privateKey);
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached delegate for decryptedLen; takes an object and an int and returns an int.
		/// </summary>
		static Delegate cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I;
#pragma warning disable 0169
		static Delegate GetDecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler ()
		{
			if (cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I == null)
				cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_DecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I);
			return cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I;
		}

		/// <summary>
		/// Callback for decryptedLen; dataLen arrives as a plain int and is passed to the override
		/// unchanged.
		/// </summary>
		static int n_DecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.DecryptedLen (privateKey, dataLen);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks Java for the output length of decrypting dataLen bytes with this key, so a buffer
		/// can be sized before Decrypt; the int comes back as-is, with no range check here.
		/// </summary>
		[global::Android.Runtime.Register ("decryptedLen", "(Lcom/galvivo/crypto/foundation/PrivateKey;I)I", "GetDecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler")]
		public virtual unsafe int DecryptedLen (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey, int dataLen)
		{
			const string __id = "decryptedLen.(Lcom/galvivo/crypto/foundation/PrivateKey;I)I";
			IntPtr native_privateKey = privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_privateKey);
				__args [1] = new JniArgumentValue (dataLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (privateKey);
			}
		}

		/// <summary>
		/// Cached delegate for encrypt, same shape as decrypt.
		/// </summary>
		static Delegate cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB;
#pragma warning disable 0169
		static Delegate GetEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayBHandler ()
		{
			if (cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB == null)
				cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB);
			return cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB;
		}

		/// <summary>
		/// Java-to-managed path for encrypt; the input array is copied in, passed to the override,
		/// copied back, and the result is returned as a new Java array.
		/// </summary>
		static IntPtr n_Encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey, IntPtr native_data)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] __ret = __this.Encrypt (publicKey, data);
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Encrypts data for the public key through Java encrypt and returns the result as a new
		/// managed array.
		/// </summary>
		[global::Android.Runtime.Register ("encrypt", "(Lcom/galvivo/crypto/foundation/PublicKey;[B)[B", "GetEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayBHandler")]
		public virtual unsafe byte[] Encrypt (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey, byte[] data)
		{
			const string __id = "encrypt.(Lcom/galvivo/crypto/foundation/PublicKey;[B)[B";
			IntPtr native_publicKey = publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle;
			// Makes a Java copy of the plaintext before the call; a null input is passed as a null
			// reference.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_publicKey);
				__args [1] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Java result reference is copied into managed memory and released in the same
				// step.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Copies back any changes Java made to its copy, then deletes that copy; skipped
				// when data was null.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (publicKey);
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached delegate for encryptedLen.
		/// </summary>
		static Delegate cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I;
#pragma warning disable 0169
		static Delegate GetEncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_IHandler ()
		{
			if (cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I == null)
				cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_EncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I);
			return cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I;
		}

		/// <summary>
		/// Callback for encryptedLen; returns the override's int straight to Java.
		/// </summary>
		static int n_EncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey, int dataLen)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.EncryptedLen (publicKey, dataLen);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks Java how long the encrypted output of dataLen bytes will be: for EncryptedLen(key,
		/// 32), slot 0 carries the key handle and slot 1 the 32, and the Java result is returned
		/// without change.
		/// </summary>
		[global::Android.Runtime.Register ("encryptedLen", "(Lcom/galvivo/crypto/foundation/PublicKey;I)I", "GetEncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_IHandler")]
		public virtual unsafe int EncryptedLen (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey, int dataLen)
		{
			const string __id = "encryptedLen.(Lcom/galvivo/crypto/foundation/PublicKey;I)I";
			IntPtr native_publicKey = publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_publicKey);
				__args [1] = new JniArgumentValue (dataLen);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (publicKey);
			}
		}

		/// <summary>
		/// Cached delegate for exportPrivateKey; takes one object handle and returns one.
		/// </summary>
		static Delegate cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
#pragma warning disable 0169
		static Delegate GetExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Callback for exportPrivateKey. ToLocalJniHandle turns the override's RawPrivateKey into
		/// a new local reference to its Java peer for JNI to return; null becomes a null reference.
		/// </summary>
		static IntPtr n_ExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey __ret = __this.ExportPrivateKey (privateKey);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Turns a key object into its raw form by calling Java exportPrivateKey; the result wraps
		/// the Java RawPrivateKey that comes back.
		/// </summary>
		[global::Android.Runtime.Register ("exportPrivateKey", "(Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;", "GetExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPrivateKey ExportPrivateKey (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey)
		{
			const string __id = "exportPrivateKey.(Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;";
			IntPtr native_privateKey = privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_privateKey);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetObject takes over the returned local reference; if a managed peer for that
				// Java object already exists it is reused, otherwise a new wrapper is made, and a
				// null result yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (privateKey);
			}
		}

		/// <summary>
		/// Cached delegate for exportPublicKey.
		/// </summary>
		static Delegate cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
#pragma warning disable 0169
		static Delegate GetExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_);
			return cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Callback for exportPublicKey; the returned RawPublicKey is handed to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_ExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey __ret = __this.ExportPublicKey (publicKey);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Turns a public key into a RawPublicKey through Java exportPublicKey; the key wrapper is
		/// kept alive until the call ends.
		/// </summary>
		[global::Android.Runtime.Register ("exportPublicKey", "(Lcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;", "GetExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPublicKey ExportPublicKey (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey)
		{
			const string __id = "exportPublicKey.(Lcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;";
			IntPtr native_publicKey = publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_publicKey);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (publicKey);
			}
		}

		/// <summary>
		/// Cached delegate for generateEphemeralKey.
		/// </summary>
		static Delegate cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_;
#pragma warning disable 0169
		static Delegate GetGenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_Handler ()
		{
			if (cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ == null)
				cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_);
			return cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_;
		}

		/// <summary>
		/// Callback for generateEphemeralKey; the incoming key is looked up as IKey, and the
		/// override's IPrivateKey is returned as a local reference.
		/// </summary>
		static IntPtr n_GenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IKey key = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (native_key, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey __ret = __this.GenerateEphemeralKey (key);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes any IKey to Java generateEphemeralKey and returns the private key it produces.
		/// </summary>
		[global::Android.Runtime.Register ("generateEphemeralKey", "(Lcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetGenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey GenerateEphemeralKey (global::Com.Galvivo.Crypto.Foundation.IKey key)
		{
			const string __id = "generateEphemeralKey.(Lcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;";
			IntPtr native_key = key == null ? IntPtr.Zero : ((global::Java.Lang.Object) key).Handle;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_key);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is looked up as the interface type, so when no managed peer exists
				// yet the wrapper is an interface invoker rather than a concrete key class.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (key);
			}
		}

		/// <summary>
		/// Static factory: passes cCtx to Java getInstance and wraps the object it returns. The
		/// Register attribute names no handler because a static method cannot be overridden, so
		/// Java never calls back into managed code for it.
		/// </summary>
		[global::Android.Runtime.Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/HybridKeyAlg;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg GetInstance (long cCtx)
		{
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/HybridKeyAlg;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The long is passed unchanged as the single JNI argument; this side does not
				// check it.
				__args [0] = new JniArgumentValue (cCtx);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Takes over the returned local reference; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for importPrivateKey.
		/// </summary>
		static Delegate cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
#pragma warning disable 0169
		static Delegate GetImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
		{
			if (cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
				cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_);
			return cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
		}

		/// <summary>
		/// Callback for importPrivateKey; the raw key is looked up as a RawPrivateKey without
		/// taking ownership.
		/// </summary>
		static IntPtr n_ImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rawKey)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey rawKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_rawKey, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey __ret = __this.ImportPrivateKey (rawKey);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Builds a private-key object from a RawPrivateKey through Java importPrivateKey; a null
		/// rawKey is passed on as a null reference.
		/// </summary>
		[global::Android.Runtime.Register ("importPrivateKey", "(Lcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey ImportPrivateKey (global::Com.Galvivo.Crypto.Foundation.RawPrivateKey rawKey)
		{
			const string __id = "importPrivateKey.(Lcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;";
			IntPtr native_rawKey = rawKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) rawKey).Handle;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_rawKey);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (rawKey);
			}
		}

		/// <summary>
		/// Cached delegate for importPublicKey.
		/// </summary>
		static Delegate cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
#pragma warning disable 0169
		static Delegate GetImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
		{
			if (cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ == null)
				cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_);
			return cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
		}

		/// <summary>
		/// Callback for importPublicKey; returns the override's IPublicKey to Java as a local
		/// reference.
		/// </summary>
		static IntPtr n_ImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rawKey)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey rawKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_rawKey, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey __ret = __this.ImportPublicKey (rawKey);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Builds a public-key object from a RawPublicKey through Java importPublicKey and wraps
		/// the result as IPublicKey.
		/// </summary>
		[global::Android.Runtime.Register ("importPublicKey", "(Lcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;", "GetImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey ImportPublicKey (global::Com.Galvivo.Crypto.Foundation.RawPublicKey rawKey)
		{
			const string __id = "importPublicKey.(Lcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;";
			IntPtr native_rawKey = rawKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) rawKey).Handle;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_rawKey);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (rawKey);
			}
		}

		/// <summary>
		/// Cached delegate for makeKey; takes two object handles and returns one.
		/// </summary>
		static Delegate cb_makeKey_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
#pragma warning disable 0169
		static Delegate GetMakeKey_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_makeKey_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_makeKey_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_MakeKey_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_makeKey_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Callback for makeKey; both keys are looked up separately, and either may be null if Java
		/// passed null.
		/// </summary>
		static IntPtr n_MakeKey_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_firstKey, IntPtr native_secondKey)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey firstKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_firstKey, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey secondKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_secondKey, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey __ret = __this.MakeKey (firstKey, secondKey);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Combines two private keys into one through Java makeKey. Order matters: firstKey fills
		/// slot 0 and secondKey slot 1, and both wrappers stay alive until the call ends.
		/// </summary>
		[global::Android.Runtime.Register ("makeKey", "(Lcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetMakeKey_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey MakeKey (global::Com.Galvivo.Crypto.Foundation.IPrivateKey firstKey, global::Com.Galvivo.Crypto.Foundation.IPrivateKey secondKey)
		{
			const string __id = "makeKey.(Lcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;";
			IntPtr native_firstKey = firstKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) firstKey).Handle;
			IntPtr native_secondKey = secondKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) secondKey).Handle;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_firstKey);
				__args [1] = new JniArgumentValue (native_secondKey);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (firstKey);
				GC.KeepAlive (secondKey);
			}
		}

		/// <summary>
		/// Cached delegate for setCipher; returns void.
		/// </summary>
		static Delegate cb_setCipher_Lcom_galvivo_crypto_foundation_CipherAuth_;
#pragma warning disable 0169
		static Delegate GetSetCipher_Lcom_galvivo_crypto_foundation_CipherAuth_Handler ()
		{
			if (cb_setCipher_Lcom_galvivo_crypto_foundation_CipherAuth_ == null)
				cb_setCipher_Lcom_galvivo_crypto_foundation_CipherAuth_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCipher_Lcom_galvivo_crypto_foundation_CipherAuth_);
			return cb_setCipher_Lcom_galvivo_crypto_foundation_CipherAuth_;
		}

		/// <summary>
		/// Callback for setCipher; the cipher object is looked up and passed to the override.
		/// </summary>
		static void n_SetCipher_Lcom_galvivo_crypto_foundation_CipherAuth_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cipher)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.ICipherAuth cipher = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (native_cipher, JniHandleOwnership.DoNotTransfer);
			__this.SetCipher (cipher);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the cipher's handle to Java setCipher. This wrapper keeps no field for the
		/// cipher, so any retention is up to the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("setCipher", "(Lcom/galvivo/crypto/foundation/CipherAuth;)V", "GetSetCipher_Lcom_galvivo_crypto_foundation_CipherAuth_Handler")]
		public virtual unsafe void SetCipher (global::Com.Galvivo.Crypto.Foundation.ICipherAuth cipher)
		{
			const string __id = "setCipher.(Lcom/galvivo/crypto/foundation/CipherAuth;)V";
			IntPtr native_cipher = cipher == null ? IntPtr.Zero : ((global::Java.Lang.Object) cipher).Handle;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_cipher);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (cipher);
			}
		}

		/// <summary>
		/// Cached delegate for setHash.
		/// </summary>
		static Delegate cb_setHash_Lcom_galvivo_crypto_foundation_Hash_;
#pragma warning disable 0169
		static Delegate GetSetHash_Lcom_galvivo_crypto_foundation_Hash_Handler ()
		{
			if (cb_setHash_Lcom_galvivo_crypto_foundation_Hash_ == null)
				cb_setHash_Lcom_galvivo_crypto_foundation_Hash_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetHash_Lcom_galvivo_crypto_foundation_Hash_);
			return cb_setHash_Lcom_galvivo_crypto_foundation_Hash_;
		}

		/// <summary>
		/// Callback for setHash on managed subclasses.
		/// </summary>
		static void n_SetHash_Lcom_galvivo_crypto_foundation_Hash_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hash)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IHash hash = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IHash> (native_hash, JniHandleOwnership.DoNotTransfer);
			__this.SetHash (hash);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the hash object to Java setHash; nothing is stored in this managed wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("setHash", "(Lcom/galvivo/crypto/foundation/Hash;)V", "GetSetHash_Lcom_galvivo_crypto_foundation_Hash_Handler")]
		public virtual unsafe void SetHash (global::Com.Galvivo.Crypto.Foundation.IHash hash)
		{
			const string __id = "setHash.(Lcom/galvivo/crypto/foundation/Hash;)V";
			IntPtr native_hash = hash == null ? IntPtr.Zero : ((global::Java.Lang.Object) hash).Handle;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_hash);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (hash);
			}
		}

		/// <summary>
		/// Cached delegate for setRandom.
		/// </summary>
		static Delegate cb_setRandom_Lcom_galvivo_crypto_foundation_Random_;
#pragma warning disable 0169
		static Delegate GetSetRandom_Lcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_setRandom_Lcom_galvivo_crypto_foundation_Random_ == null)
				cb_setRandom_Lcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRandom_Lcom_galvivo_crypto_foundation_Random_);
			return cb_setRandom_Lcom_galvivo_crypto_foundation_Random_;
		}

		/// <summary>
		/// Callback for setRandom; the random source arrives as an IRandom.
		/// </summary>
		static void n_SetRandom_Lcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, IntPtr native_random)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IRandom random = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_random, JniHandleOwnership.DoNotTransfer);
			__this.SetRandom (random);
		}
#pragma warning restore 0169

		/// <summary>
		/// Hands the random source to Java setRandom; null is passed on as a null reference, not
		/// rejected.
		/// </summary>
		[global::Android.Runtime.Register ("setRandom", "(Lcom/galvivo/crypto/foundation/Random;)V", "GetSetRandom_Lcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe void SetRandom (global::Com.Galvivo.Crypto.Foundation.IRandom random)
		{
			const string __id = "setRandom.(Lcom/galvivo/crypto/foundation/Random;)V";
			IntPtr native_random = random == null ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_random);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (random);
			}
		}

		/// <summary>
		/// Cached delegate for setupDefaults.
		/// </summary>
		static Delegate cb_setupDefaults;
#pragma warning disable 0169
		static Delegate GetSetupDefaultsHandler ()
		{
			if (cb_setupDefaults == null)
				cb_setupDefaults = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetupDefaults);
			return cb_setupDefaults;
		}

		/// <summary>
		/// Callback for setupDefaults; takes no arguments besides the peer.
		/// </summary>
		static void n_SetupDefaults (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetupDefaults ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java setupDefaults; which defaults are chosen is decided entirely on the
		/// Java side.
		/// </summary>
		[global::Android.Runtime.Register ("setupDefaults", "()V", "GetSetupDefaultsHandler")]
		public virtual unsafe void SetupDefaults ()
		{
			const string __id = "setupDefaults.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for signHash; its marshal type takes three object handles and returns
		/// one.
		/// </summary>
		static Delegate cb_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
#pragma warning disable 0169
		static Delegate GetSignHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler ()
		{
			if (cb_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB == null)
				cb_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_SignHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB);
			return cb_signHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
		}

		/// <summary>
		/// Callback for signHash. The digest is copied into a managed array, the override signs it,
		/// any change to the digest is copied back to the Java array, and the signature is returned
		/// as a new Java byte[].
		/// </summary>
		static IntPtr n_SignHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, IntPtr native_hashId, IntPtr native_digest)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId hashId = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_hashId, JniHandleOwnership.DoNotTransfer);
			byte[] digest = (byte[]) JNIEnv.GetArray (native_digest, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] __ret = __this.SignHash (privateKey, hashId, digest);
			if (digest != null)
				JNIEnv.CopyArray (digest, native_digest);
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signs a precomputed digest with the private key; hashId names the hash used, and the
		/// signature comes back as a new managed array.
		/// </summary>
		[global::Android.Runtime.Register ("signHash", "(Lcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/AlgId;[B)[B", "GetSignHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler")]
		public virtual unsafe byte[] SignHash (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey, global::Com.Galvivo.Crypto.Foundation.AlgId hashId, byte[] digest)
		{
			const string __id = "signHash.(Lcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/AlgId;[B)[B";
			IntPtr native_privateKey = privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle;
			IntPtr native_digest = JNIEnv.NewArray (digest);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_privateKey);
				// hashId's handle is taken inline rather than kept in a local, so only the digest
				// needs a temporary Java array; hashId is still kept alive below.
				__args [1] = new JniArgumentValue (hashId == null ? IntPtr.Zero : ((global::Java.Lang.Object) hashId).Handle);
				__args [2] = new JniArgumentValue (native_digest);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Copies the Java signature into a managed byte[] and releases its local
				// reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Copies back and deletes the digest's Java copy; skipped for a null digest, which
				// was passed as a null reference.
				if (digest != null) {
					JNIEnv.CopyArray (native_digest, digest);
					JNIEnv.DeleteLocalRef (native_digest);
				}
				GC.KeepAlive (privateKey);
				GC.KeepAlive (hashId);
				GC.KeepAlive (digest);
			}
		}

		/// <summary>
		/// Cached delegate for signatureLen.
		/// </summary>
		static Delegate cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_;
#pragma warning disable 0169
		static Delegate GetSignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_SignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_signatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Callback for signatureLen; the override's int goes back to Java unchanged.
		/// </summary>
		static int n_SignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.SignatureLen (privateKey);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks Java how many bytes a signature with this key takes, so a buffer can be sized
		/// before SignHash.
		/// </summary>
		[global::Android.Runtime.Register ("signatureLen", "(Lcom/galvivo/crypto/foundation/PrivateKey;)I", "GetSignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe int SignatureLen (global::Com.Galvivo.Crypto.Foundation.IPrivateKey privateKey)
		{
			const string __id = "signatureLen.(Lcom/galvivo/crypto/foundation/PrivateKey;)I";
			IntPtr native_privateKey = privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_privateKey);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (privateKey);
			}
		}

		/// <summary>
		/// Cached delegate for verifyHash; takes four object handles and returns a boolean.
		/// </summary>
		static Delegate cb_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB;
#pragma warning disable 0169
		static Delegate GetVerifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayBHandler ()
		{
			if (cb_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB == null)
				cb_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_Z) n_VerifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB);
			return cb_verifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB;
		}

		/// <summary>
		/// Callback for verifyHash. Digest and signature are each copied into managed arrays, and
		/// each is copied back on its own when not null, so edits made by the override reach the
		/// Java caller.
		/// </summary>
		static bool n_VerifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey, IntPtr native_hashId, IntPtr native_digest, IntPtr native_signature)
		{
			global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId hashId = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_hashId, JniHandleOwnership.DoNotTransfer);
			byte[] digest = (byte[]) JNIEnv.GetArray (native_digest, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] signature = (byte[]) JNIEnv.GetArray (native_signature, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.VerifyHash (publicKey, hashId, digest, signature);
			if (digest != null)
				JNIEnv.CopyArray (digest, native_digest);
			if (signature != null)
				JNIEnv.CopyArray (signature, native_signature);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Checks a signature over a digest with the public key through Java verifyHash; the
		/// boolean result is returned unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("verifyHash", "(Lcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/AlgId;[B[B)Z", "GetVerifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayBHandler")]
		public virtual unsafe bool VerifyHash (global::Com.Galvivo.Crypto.Foundation.IPublicKey publicKey, global::Com.Galvivo.Crypto.Foundation.AlgId hashId, byte[] digest, byte[] signature)
		{
			const string __id = "verifyHash.(Lcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/AlgId;[B[B)Z";
			IntPtr native_publicKey = publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle;
			// Each array gets its own Java copy before the call; a null array becomes a null
			// reference and is skipped in cleanup.
			IntPtr native_digest = JNIEnv.NewArray (digest);
			IntPtr native_signature = JNIEnv.NewArray (signature);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_publicKey);
				__args [1] = new JniArgumentValue (hashId == null ? IntPtr.Zero : ((global::Java.Lang.Object) hashId).Handle);
				__args [2] = new JniArgumentValue (native_digest);
				__args [3] = new JniArgumentValue (native_signature);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Cleanup runs for each array on its own, so a null digest does not stop the
				// signature copy from being written back and deleted.
				if (digest != null) {
					JNIEnv.CopyArray (native_digest, digest);
					JNIEnv.DeleteLocalRef (native_digest);
				}
				if (signature != null) {
					JNIEnv.CopyArray (native_signature, signature);
					JNIEnv.DeleteLocalRef (native_signature);
				}
				GC.KeepAlive (publicKey);
				GC.KeepAlive (hashId);
				GC.KeepAlive (digest);
				GC.KeepAlive (signature);
			}
		}

		/// <summary>
		/// Used when wrapping an existing Java object, for example by GetObject; transfer tells the
		/// base whether this wrapper takes over the reference or leaves it with the caller.
		/// </summary>
		protected HybridKeyAlg (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object through its no-argument constructor and binds it to this
		/// wrapper.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe HybridKeyAlg () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java constructed the object first and the runtime is now
			// building its managed peer; returning here avoids making a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			try {
				// StartCreateInstance creates the Java object, or only allocates it for a managed
				// subclass; SetHandle then binds it and takes over the local reference, and
				// FinishCreateInstance runs the constructor if it has not run yet. Binding first
				// lets Java calls made during construction find this peer.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Resolves and caches method and field IDs for the Java class by the __id keys used above;
		/// every instance and static call in this class goes through this one static table.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvivo/crypto/foundation/HybridKeyAlg", typeof (global::Com.Galvivo.Crypto.Foundation.HybridKeyAlg));
		/// <summary>
		/// Exposes the shared member table to the base Java.Lang.Object, which needs it for
		/// instance calls and peer lookups.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// Java class reference for code in this assembly that needs the class handle directly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		/// <summary>
		/// Tells the base Java.Lang.Object which Java class marks the boundary between this class
		/// and its subclasses when choosing between virtual and direct calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		/// <summary>
		/// Managed counterpart of ThresholdClass, checked against the runtime type of this object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
