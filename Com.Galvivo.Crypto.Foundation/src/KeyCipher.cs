/*
 * Wraps a Java object implementing the com.galvivo.crypto.foundation.KeyCipher interface so .NET
 * code can call it through IKeyCipher, and routes calls from Java back into a .NET IKeyCipher
 * implementation. Outbound calls go through public members that look up a JNI method ID on the
 * object's own class the first time, pack arguments into a stack JValue block and invoke the Java
 * method. Byte arrays are copied into new Java arrays and copied back after the call, and returned
 * objects are wrapped with ownership of their local reference. Inbound calls arrive at the static
 * n_ methods, which borrow the raw handles, call the matching IKeyCipher member and turn the
 * result into a JNI value. The constructor validates the handle and captures a global class
 * reference that every method ID lookup needs, and Dispose releases it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='KeyCipher']"
[Register ("com/galvivo/crypto/foundation/KeyCipher", DoNotGenerateAcw=true)]
internal class IKeyCipherInvoker : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IKeyCipher {
	/// <summary>
	/// Peer member table keyed by the interface's JNI name. It supplies the interface class
	/// reference used by Validate and the managed peer type reported by ThresholdType.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/KeyCipher", typeof (IKeyCipherInvoker));

	/// <summary>
	/// Handle of the KeyCipher interface class itself. This differs from class_ref, which holds the
	/// concrete class of the wrapped instance.
	/// </summary>
	static IntPtr java_class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}
	/// <summary>
	/// Returns the concrete Java class held in class_ref, so the value is IntPtr.Zero once Dispose
	/// has cleared it.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Global reference to the runtime class of the wrapped Java object, and every method ID below
	/// is resolved against it. It is set in the constructor and deleted in Dispose, so lookups need
	/// it to be non-zero between those two points.
	/// </summary>
	IntPtr class_ref;

	/// <summary>
	/// Wraps the handle in a managed peer or reuses an existing one. transfer decides whether the
	/// caller's JNI reference is taken over or left with the caller.
	/// </summary>
	public static IKeyCipher? GetObject (IntPtr handle, JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<IKeyCipher> (handle, transfer);
	}

	/// <summary>
	/// Runs inside the base-constructor argument, so a handle whose object is not a KeyCipher
	/// throws before any peer is set up. For an object of some other class X, the message reads:
	/// Unable to convert instance of type 'X' to type 'com.galvivo.crypto.foundation.KeyCipher'.
	/// </summary>
	static IntPtr Validate (IntPtr handle)
	{
		if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.crypto.foundation.KeyCipher"));
		return handle;
	}

	/// <summary>
	/// Deletes the class global reference and zeroes the field before the base class releases the
	/// object handle. Because of the zeroing, a second Dispose does not delete the same reference
	/// twice.
	/// </summary>
	protected override void Dispose (bool disposing)
	{
		if (this.class_ref != IntPtr.Zero)
			JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	/// <summary>
	/// Validate runs first through the base call. The body then asks JNI for the object's class and
	/// promotes that local reference to a global one, which outlives the current native frame. It
	/// frees the local reference at once so that repeated construction does not fill the local
	/// reference table.
	/// </summary>
	public IKeyCipherInvoker (IntPtr handle, JniHandleOwnership transfer) : base (IKeyCipherInvoker.Validate (handle), transfer)
	{
		IntPtr local_ref  = JNIEnv.GetObjectClass (Handle);
		this.class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

	/// <summary>
	/// Delegate for the Java-to-.NET canDecrypt callback, built once and shared by all instances.
	/// The id_ field below is per instance because it is resolved against each object's class_ref.
	/// </summary>
	static Delegate? cb_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I;
	IntPtr id_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I;
	/// <summary>
	/// Creates the JNINativeWrapper delegate around n_CanDecrypt on the first request and returns
	/// the cached one on later requests. The cast picks a delegate type that matches the n_
	/// method's signature: two pointers, an object handle and an int in, and a bool out.
	/// </summary>
	static Delegate GetCanDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler ()
	{
		if (cb_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I == null)
			cb_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_CanDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I);
		return cb_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I;
	}

	/// <summary>
	/// Entry point when Java calls canDecrypt on a .NET implementation. Both handles are borrowed
	/// (DoNotTransfer) because the Java caller still owns them. The ! operators mean a null
	/// receiver or key is not checked here. The int is passed through unchanged and the bool is
	/// returned directly as the JNI boolean.
	/// </summary>
	static bool n_CanDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IKeyCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		bool __ret = __this.CanDecrypt (p0, p1);
		return __ret;
	}

	/// <summary>
	/// Calls the Java canDecrypt on the wrapped object. The method ID is looked up by name and JNI
	/// signature on first use and then cached. The signature
	/// (Lcom/galvivo/crypto/foundation/PrivateKey;I)Z means a PrivateKey and an int go in and a
	/// boolean comes out.
	/// </summary>
	public unsafe bool CanDecrypt (global::Com.Galvivo.Crypto.Foundation.IPrivateKey p0, int p1)
	{
		if (id_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I == IntPtr.Zero)
			id_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I = JNIEnv.GetMethodID (class_ref, "canDecrypt", "(Lcom/galvivo/crypto/foundation/PrivateKey;I)Z");
		// The argument block lives on the stack only for this call. A null key becomes
		// IntPtr.Zero, which Java receives as null. A non-null key whose object is not a
		// Java.Lang.Object makes the cast throw InvalidCastException.
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		__args [1] = new JValue (p1);
		var __rm = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_canDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_I, __args);
		return __rm;
	}

	/// <summary>
	/// Same once-only delegate caching as canDecrypt, here for canEncrypt with a PublicKey.
	/// </summary>
	static Delegate? cb_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I;
	IntPtr id_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I;
	static Delegate GetCanEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_IHandler ()
	{
		if (cb_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I == null)
			cb_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_CanEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I);
		return cb_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I;
	}

	/// <summary>
	/// Java-side entry for canEncrypt. The handles are borrowed and handed to the .NET
	/// implementation as wrapped peers, and the int is passed through unchanged.
	/// </summary>
	static bool n_CanEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IKeyCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		bool __ret = __this.CanEncrypt (p0, p1);
		return __ret;
	}

	/// <summary>
	/// Mirrors CanDecrypt with a PublicKey argument. The cached method ID is valid only for
	/// class_ref, which is why it is stored per instance rather than statically.
	/// </summary>
	public unsafe bool CanEncrypt (global::Com.Galvivo.Crypto.Foundation.IPublicKey p0, int p1)
	{
		if (id_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I == IntPtr.Zero)
			id_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I = JNIEnv.GetMethodID (class_ref, "canEncrypt", "(Lcom/galvivo/crypto/foundation/PublicKey;I)Z");
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		__args [1] = new JValue (p1);
		var __rm = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_canEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_I, __args);
		return __rm;
	}

	/// <summary>
	/// Cached delegate for Java calls into decrypt, whose callback takes two object handles and
	/// returns one.
	/// </summary>
	static Delegate? cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB;
	IntPtr id_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB;
	static Delegate GetDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler ()
	{
		if (cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB == null)
			cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB);
		return cb_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB;
	}

	/// <summary>
	/// Java calls decrypt here. The Java input array is copied into a new managed byte[], and the
	/// result is copied into a fresh Java array returned as a local reference. Afterwards the
	/// managed input is copied back into the Java input array, so any in-place changes made by the
	/// implementation reach the Java caller. When p1 comes back null, the copy-back is skipped.
	/// </summary>
	static IntPtr n_Decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IKeyCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		var p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		byte[] __ret = __this.Decrypt (p0, p1!);
		// Example: a 16-byte Java input gives a 16-element p1. If Decrypt returns 12 bytes, __dest
		// is a new 12-element Java array, while native_p1 keeps its 16 slots and is overwritten
		// with whatever p1 now holds.
		var __dest = global::Android.Runtime.JNIEnv.NewArray (__ret);if (p1 != null) {
		global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
		}
		return __dest;
	}

	/// <summary>
	/// Copies p1 into a new Java byte array and calls decrypt. The returned Java array is converted
	/// into a new managed byte[], and GetArray releases its local reference (TransferLocalRef).
	/// After the call the Java input array is copied back into p1, so writes the Java side made to
	/// its argument show up in the caller's array.
	/// </summary>
	public unsafe byte[] Decrypt (global::Com.Galvivo.Crypto.Foundation.IPrivateKey p0, byte[] p1)
	{
		if (id_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB == IntPtr.Zero)
			id_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB = JNIEnv.GetMethodID (class_ref, "decrypt", "(Lcom/galvivo/crypto/foundation/PrivateKey;[B)[B");
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		__args [1] = new JValue (native_p1);
		// The result is a separate array whose length is whatever Java returned, not the length of
		// p1. The ! on the return only silences nullability and makes no null check.
		var __rm = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (global::Android.Runtime.JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_decrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		// The copy-back and the release of the temporary Java array's local reference both happen
		// only when p1 is non-null.
		if (p1 != null) {
			JNIEnv.CopyArray (native_p1, p1);
			JNIEnv.DeleteLocalRef (native_p1);
		}
		return __rm!;
	}

	/// <summary>
	/// Cached delegate for Java calls into decryptedLen, whose callback takes an object handle and
	/// an int and returns an int.
	/// </summary>
	static Delegate? cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I;
	IntPtr id_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I;
	static Delegate GetDecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler ()
	{
		if (cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I == null)
			cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_DecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I);
		return cb_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I;
	}

	/// <summary>
	/// Java entry for decryptedLen. It returns the .NET implementation's int as is, with no range
	/// check.
	/// </summary>
	static int n_DecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IKeyCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		int __ret = __this.DecryptedLen (p0, p1);
		return __ret;
	}

	public unsafe int DecryptedLen (global::Com.Galvivo.Crypto.Foundation.IPrivateKey p0, int p1)
	{
		if (id_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I == IntPtr.Zero)
			id_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I = JNIEnv.GetMethodID (class_ref, "decryptedLen", "(Lcom/galvivo/crypto/foundation/PrivateKey;I)I");
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		__args [1] = new JValue (p1);
		var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_decryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_I, __args);
		return __rm;
	}

	/// <summary>
	/// Cached delegate for Java calls into encrypt, built the same way as the decrypt one.
	/// </summary>
	static Delegate? cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB;
	IntPtr id_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB;
	static Delegate GetEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayBHandler ()
	{
		if (cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB == null)
			cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB);
		return cb_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB;
	}

	/// <summary>
	/// Java entry for encrypt. The array handling matches n_Decrypt: copy the Java input in, return
	/// the result as a new Java array, then copy the managed input back when it is non-null.
	/// </summary>
	static IntPtr n_Encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IKeyCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		var p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		byte[] __ret = __this.Encrypt (p0, p1!);
		var __dest = global::Android.Runtime.JNIEnv.NewArray (__ret);if (p1 != null) {
		global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
		}
		return __dest;
	}

	/// <summary>
	/// Copies p1 out to Java, calls encrypt, and returns a new managed array built from Java's
	/// result. The result's length need not equal p1's length. Afterwards it copies the Java input
	/// back into p1 and frees the temporary local reference when p1 is non-null.
	/// </summary>
	public unsafe byte[] Encrypt (global::Com.Galvivo.Crypto.Foundation.IPublicKey p0, byte[] p1)
	{
		if (id_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB == IntPtr.Zero)
			id_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB = JNIEnv.GetMethodID (class_ref, "encrypt", "(Lcom/galvivo/crypto/foundation/PublicKey;[B)[B");
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		__args [1] = new JValue (native_p1);
		var __rm = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (global::Android.Runtime.JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_encrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		if (p1 != null) {
			JNIEnv.CopyArray (native_p1, p1);
			JNIEnv.DeleteLocalRef (native_p1);
		}
		return __rm!;
	}

	/// <summary>
	/// Cached delegate for Java calls into encryptedLen.
	/// </summary>
	static Delegate? cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I;
	IntPtr id_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I;
	static Delegate GetEncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_IHandler ()
	{
		if (cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I == null)
			cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_EncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I);
		return cb_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I;
	}

	/// <summary>
	/// Java entry for encryptedLen, which forwards the key and the int to the .NET implementation
	/// and returns its int unchanged.
	/// </summary>
	static int n_EncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IKeyCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		int __ret = __this.EncryptedLen (p0, p1);
		return __ret;
	}

	/// <summary>
	/// Calls Java encryptedLen with a PublicKey and an int and returns Java's int result.
	/// </summary>
	public unsafe int EncryptedLen (global::Com.Galvivo.Crypto.Foundation.IPublicKey p0, int p1)
	{
		if (id_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I == IntPtr.Zero)
			id_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I = JNIEnv.GetMethodID (class_ref, "encryptedLen", "(Lcom/galvivo/crypto/foundation/PublicKey;I)I");
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		__args [1] = new JValue (p1);
		var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_encryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_I, __args);
		return __rm;
	}

	static Delegate? cb_getCanExportPrivateKey;
#pragma warning disable 0169
	static Delegate GetGetCanExportPrivateKeyHandler ()
	{
		if (cb_getCanExportPrivateKey == null)
			cb_getCanExportPrivateKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetCanExportPrivateKey);
		return cb_getCanExportPrivateKey;
	}

	/// <summary>
	/// Reads the .NET implementation's CanExportPrivateKey for a Java caller. The property maps to
	/// the no-argument Java method getCanExportPrivateKey.
	/// </summary>
	static bool n_GetCanExportPrivateKey (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IKeyCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.CanExportPrivateKey;
	}
#pragma warning restore 0169

	IntPtr id_getCanExportPrivateKey;
	/// <summary>
	/// Each read makes a Java call and caches only the method ID, never the answer. Each read
	/// therefore reflects what the Java object reports at that moment.
	/// </summary>
	public unsafe bool CanExportPrivateKey {
		get {
			if (id_getCanExportPrivateKey == IntPtr.Zero)
				id_getCanExportPrivateKey = JNIEnv.GetMethodID (class_ref, "getCanExportPrivateKey", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_getCanExportPrivateKey);
		}
	}

	/// <summary>
	/// Same handler caching for getCanExportPublicKey.
	/// </summary>
	static Delegate? cb_getCanExportPublicKey;
#pragma warning disable 0169
	static Delegate GetGetCanExportPublicKeyHandler ()
	{
		if (cb_getCanExportPublicKey == null)
			cb_getCanExportPublicKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetCanExportPublicKey);
		return cb_getCanExportPublicKey;
	}

	/// <summary>
	/// Java entry that returns the .NET implementation's CanExportPublicKey value.
	/// </summary>
	static bool n_GetCanExportPublicKey (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IKeyCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.CanExportPublicKey;
	}
#pragma warning restore 0169

	IntPtr id_getCanExportPublicKey;
	/// <summary>
	/// Calls the no-argument boolean getCanExportPublicKey on every read.
	/// </summary>
	public unsafe bool CanExportPublicKey {
		get {
			if (id_getCanExportPublicKey == IntPtr.Zero)
				id_getCanExportPublicKey = JNIEnv.GetMethodID (class_ref, "getCanExportPublicKey", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_getCanExportPublicKey);
		}
	}

	/// <summary>
	/// Same handler caching for getCanImportPrivateKey.
	/// </summary>
	static Delegate? cb_getCanImportPrivateKey;
#pragma warning disable 0169
	static Delegate GetGetCanImportPrivateKeyHandler ()
	{
		if (cb_getCanImportPrivateKey == null)
			cb_getCanImportPrivateKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetCanImportPrivateKey);
		return cb_getCanImportPrivateKey;
	}

	/// <summary>
	/// Java entry that returns the .NET implementation's CanImportPrivateKey value.
	/// </summary>
	static bool n_GetCanImportPrivateKey (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IKeyCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.CanImportPrivateKey;
	}
#pragma warning restore 0169

	IntPtr id_getCanImportPrivateKey;
	/// <summary>
	/// Calls getCanImportPrivateKey on the wrapped object on every read, with the ID resolved
	/// against class_ref the first time.
	/// </summary>
	public unsafe bool CanImportPrivateKey {
		get {
			if (id_getCanImportPrivateKey == IntPtr.Zero)
				id_getCanImportPrivateKey = JNIEnv.GetMethodID (class_ref, "getCanImportPrivateKey", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_getCanImportPrivateKey);
		}
	}

	/// <summary>
	/// Same handler caching for getCanImportPublicKey.
	/// </summary>
	static Delegate? cb_getCanImportPublicKey;
#pragma warning disable 0169
	static Delegate GetGetCanImportPublicKeyHandler ()
	{
		if (cb_getCanImportPublicKey == null)
			cb_getCanImportPublicKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetCanImportPublicKey);
		return cb_getCanImportPublicKey;
	}

	/// <summary>
	/// Java entry that returns the .NET implementation's CanImportPublicKey value.
	/// </summary>
	static bool n_GetCanImportPublicKey (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IKeyCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.CanImportPublicKey;
	}
#pragma warning restore 0169

	IntPtr id_getCanImportPublicKey;
	/// <summary>
	/// Calls getCanImportPublicKey on the wrapped object on every read.
	/// </summary>
	public unsafe bool CanImportPublicKey {
		get {
			if (id_getCanImportPublicKey == IntPtr.Zero)
				id_getCanImportPublicKey = JNIEnv.GetMethodID (class_ref, "getCanImportPublicKey", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_getCanImportPublicKey);
		}
	}

	/// <summary>
	/// Cached delegate for Java calls into exportPrivateKey, whose callback takes one object handle
	/// and returns one.
	/// </summary>
	static Delegate? cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
	IntPtr id_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
	static Delegate GetExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
	{
		if (cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
			cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_);
		return cb_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
	}

	/// <summary>
	/// Java entry for exportPrivateKey. ToLocalJniHandle gives the returned RawPrivateKey peer a
	/// new local reference, which Java receives as the return value.
	/// </summary>
	static IntPtr n_ExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IKeyCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		var __ret = __this.ExportPrivateKey (p0);
		return JNIEnv.ToLocalJniHandle (__ret);
	}

	/// <summary>
	/// Calls Java exportPrivateKey with the key handle, or null when the key is null.
	/// </summary>
	public unsafe global::Com.Galvivo.Crypto.Foundation.RawPrivateKey ExportPrivateKey (global::Com.Galvivo.Crypto.Foundation.IPrivateKey p0)
	{
		if (id_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == IntPtr.Zero)
			id_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNIEnv.GetMethodID (class_ref, "exportPrivateKey", "(Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		// GetObject takes over the returned local reference and wraps it as a RawPrivateKey peer.
		// The ! means a null Java result is not rejected here.
		var __rm = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_exportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_, __args), JniHandleOwnership.TransferLocalRef);
		return __rm!;
	}

	/// <summary>
	/// Cached delegate for Java calls into exportPublicKey.
	/// </summary>
	static Delegate? cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
	IntPtr id_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
	static Delegate GetExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
	{
		if (cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
			cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_);
		return cb_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_;
	}

	/// <summary>
	/// Java entry for exportPublicKey. The borrowed key is passed in, and the returned peer goes
	/// back to Java as a new local reference.
	/// </summary>
	static IntPtr n_ExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IKeyCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		var __ret = __this.ExportPublicKey (p0);
		return JNIEnv.ToLocalJniHandle (__ret);
	}

	/// <summary>
	/// Calls Java exportPublicKey and wraps the result as a RawPublicKey, taking ownership of the
	/// returned local reference.
	/// </summary>
	public unsafe global::Com.Galvivo.Crypto.Foundation.RawPublicKey ExportPublicKey (global::Com.Galvivo.Crypto.Foundation.IPublicKey p0)
	{
		if (id_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ == IntPtr.Zero)
			id_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_ = JNIEnv.GetMethodID (class_ref, "exportPublicKey", "(Lcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		var __rm = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_exportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_, __args), JniHandleOwnership.TransferLocalRef);
		return __rm!;
	}

	/// <summary>
	/// Cached delegate for Java calls into generateEphemeralKey, whose argument is the general Key
	/// type.
	/// </summary>
	static Delegate? cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_;
	IntPtr id_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_;
	static Delegate GetGenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_Handler ()
	{
		if (cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ == null)
			cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_);
		return cb_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_;
	}

	/// <summary>
	/// Java entry for generateEphemeralKey. It wraps the incoming Key handle as an IKey peer and
	/// returns the produced IPrivateKey to Java as a new local reference.
	/// </summary>
	static IntPtr n_GenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IKeyCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IKey> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		var __ret = __this.GenerateEphemeralKey (p0);
		return JNIEnv.ToLocalJniHandle (__ret);
	}

	/// <summary>
	/// Calls Java generateEphemeralKey with any IKey and wraps the returned object as IPrivateKey.
	/// Per the signature, the result is a PrivateKey whatever the argument's concrete key type.
	/// </summary>
	public unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey GenerateEphemeralKey (global::Com.Galvivo.Crypto.Foundation.IKey p0)
	{
		if (id_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ == IntPtr.Zero)
			id_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_ = JNIEnv.GetMethodID (class_ref, "generateEphemeralKey", "(Lcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		var __rm = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_generateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_, __args), JniHandleOwnership.TransferLocalRef);
		return __rm!;
	}

	/// <summary>
	/// Cached delegate for Java calls into importPrivateKey.
	/// </summary>
	static Delegate? cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
	IntPtr id_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
	static Delegate GetImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
	{
		if (cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
			cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_);
		return cb_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_;
	}

	/// <summary>
	/// Java entry for importPrivateKey. Unlike the other n_ methods, the argument is wrapped as the
	/// RawPrivateKey class rather than as an interface.
	/// </summary>
	static IntPtr n_ImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IKeyCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		var __ret = __this.ImportPrivateKey (p0);
		return JNIEnv.ToLocalJniHandle (__ret);
	}

	/// <summary>
	/// Calls Java importPrivateKey, the reverse direction of ExportPrivateKey: a RawPrivateKey goes
	/// in and a PrivateKey peer comes out, owning the returned local reference.
	/// </summary>
	public unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey ImportPrivateKey (global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p0)
	{
		if (id_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ == IntPtr.Zero)
			id_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_ = JNIEnv.GetMethodID (class_ref, "importPrivateKey", "(Lcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		var __rm = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_importPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_, __args), JniHandleOwnership.TransferLocalRef);
		return __rm!;
	}

	/// <summary>
	/// Cached delegate for Java calls into importPublicKey.
	/// </summary>
	static Delegate? cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
	IntPtr id_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
	static Delegate GetImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
	{
		if (cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ == null)
			cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_);
		return cb_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
	}

	/// <summary>
	/// Java entry for importPublicKey. It wraps the RawPublicKey argument without taking ownership
	/// and returns the resulting key as a new local reference.
	/// </summary>
	static IntPtr n_ImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IKeyCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		var __ret = __this.ImportPublicKey (p0);
		return JNIEnv.ToLocalJniHandle (__ret);
	}

	/// <summary>
	/// Calls Java importPublicKey, the reverse direction of ExportPublicKey. The result is wrapped
	/// as IPublicKey, and no null check is made on it.
	/// </summary>
	public unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey ImportPublicKey (global::Com.Galvivo.Crypto.Foundation.RawPublicKey p0)
	{
		if (id_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ == IntPtr.Zero)
			id_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ = JNIEnv.GetMethodID (class_ref, "importPublicKey", "(Lcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		var __rm = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_importPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_, __args), JniHandleOwnership.TransferLocalRef);
		return __rm!;
	}

}
}
