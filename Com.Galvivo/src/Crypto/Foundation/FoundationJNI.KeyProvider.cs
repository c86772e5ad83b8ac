/*
 * Bridges managed code and the Java class behind FoundationJNI for key-material and key-provider
 * operations, in both directions. Each public virtual method packs its arguments into a JNI
 * argument buffer, calls the same-named Java instance method through _members, and converts the
 * returned reference, byte array or int back into a managed value. Each static n_ method runs the
 * other way: Java calls it when the method is invoked on a managed subclass. It wraps the raw
 * handles in managed objects, calls the virtual method and turns the result back into a JNI
 * handle. The Get…Handler methods create that callback delegate on first use and cache it in a
 * static cb_ field. Byte-array arguments are copied across the boundary and copied back after the
 * call, so changes the callee makes stay visible to the caller.
 */
using System;
using Android.Runtime;
using Com.Galvivo.Crypto.Foundation;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	public partial class FoundationJNI : global::Java.Lang.Object {

#pragma warning disable 0169
		/// <summary>
		/// Java-to-managed callback for keyMaterialRng_resetKeyMaterial. Java passes its JNI
		/// environment, the receiving object's handle, the long argument and a handle to a Java
		/// byte[]. The managed method only ever sees a managed copy of that array, so any writes it
		/// makes have to be copied back afterwards.
		/// </summary>
		static void n_KeyMaterialRng_resetKeyMaterial_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			// DoNotTransfer leaves the JNI reference owned by the Java caller. The managed peer is
			// looked up or created for it, but the handle must not be released here.
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java byte[] into a new managed array. Because the caller's local
			// reference is not taken over, it stays valid for the copy-back below.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Virtual dispatch picks the managed subclass override, so the override's logic runs
			// on the managed copy of the array.
			__this.KeyMaterialRng_resetKeyMaterial (p0, p1);
			// Writes the managed array back into the Java array so the Java caller sees what the
			// override changed. The check skips the copy when p1 is null.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds this method to the Java method keyMaterialRng_resetKeyMaterial. The JNI signature
		/// (J[B)V means a long and a byte[] in, void out. The third argument names the handler
		/// method the runtime uses to route Java calls to managed overrides.
		/// </summary>
		[Register ("keyMaterialRng_resetKeyMaterial", "(J[B)V", "GetKeyMaterialRng_resetKeyMaterial_JarrayBHandler")]
		public virtual unsafe void KeyMaterialRng_resetKeyMaterial (long p0, byte[] p1)
		{
			// Creates a Java byte[] holding a copy of p1. The Java method works on this copy, not
			// on p1 itself.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				// Stack buffer of two JNI arguments in signature order: index 0 is the long (J)
				// and index 1 the array reference ([B). Swapping them would no longer match the
				// signature string.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// Looks up the Java method by the name.signature key and calls it virtually, so a
				// Java subclass override runs if one exists.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("keyMaterialRng_resetKeyMaterial.(J[B)V", this, __args);
			} finally {
				// The finally block runs even if the Java call throws, so the local array
				// reference is never left behind. The copy-back and delete only happen for a
				// non-null p1.
				if (p1 != null) {
					// Makes p1 an in-out buffer by copying back whatever the Java side wrote. For
					// example, if Java overwrote its two-byte copy with {7, 9}, p1 holds {7, 9}
					// afterwards.
					JNIEnv.CopyArray (native_p1, p1);
					// Frees the local reference created by NewArray. JNI local references are
					// limited per frame, so repeated calls without this step could exhaust them.
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps p1 reachable until both the Java call and the copy-back have finished.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate Java uses to reach n_KeyProvider_close_J on first use and caches it
		/// in the static field. The cast selects a delegate type matching the callback's shape: two
		/// pointers and a long, returning nothing.
		/// </summary>
		static Delegate GetKeyProvider_close_JHandler ()
		{
			if (cb_keyProvider_close_J == null)
				cb_keyProvider_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_KeyProvider_close_J);
			return cb_keyProvider_close_J;
		}

		/// <summary>
		/// Java-to-managed callback for keyProvider_close. The long passes through unchanged, and
		/// nothing is returned to Java.
		/// </summary>
		static void n_KeyProvider_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.KeyProvider_close (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI signature (J)V: one long in, void out.
		/// </summary>
		[Register ("keyProvider_close", "(J)V", "GetKeyProvider_close_JHandler")]
		public virtual unsafe void KeyProvider_close (long p0)
		{
			// Single-slot argument buffer. Only a primitive long is passed, so no object wrapper
			// needs GC.KeepAlive and no finally block is required.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("keyProvider_close.(J)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the callback delegate for exportPrivateKey. Its shape is two pointers, a long and
		/// one object reference, returning a reference (here the Java byte[]).
		/// </summary>
		static Delegate GetKeyProvider_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_keyProvider_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_keyProvider_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_KeyProvider_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_keyProvider_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Java-to-managed callback whose IntPtr result is the JNI handle of a new Java byte[]
		/// holding the exported bytes.
		/// </summary>
		static IntPtr n_KeyProvider_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java PrivateKey reference as the IPrivateKey interface type. The ! only
			// silences the nullable warning; it performs no null check.
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			byte[] __ret = __this.KeyProvider_exportPrivateKey (p0, p1);
			// Copies the managed result into a new Java byte[] and returns that local reference to
			// Java as the method's result.
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI signature: a long and a PrivateKey in, a byte[] out.
		/// </summary>
		[Register ("keyProvider_exportPrivateKey", "(JLcom/galvivo/crypto/foundation/PrivateKey;)[B", "GetKeyProvider_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe byte[] KeyProvider_exportPrivateKey (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null key is sent as IntPtr.Zero, which Java sees as null. Otherwise the key's
				// Java peer handle is passed. A non-null p1 must therefore be a Java.Lang.Object
				// at runtime, or the cast throws InvalidCastException.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The result comes back as a reference to the Java byte[] the method produced.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("keyProvider_exportPrivateKey.(JLcom/galvivo/crypto/foundation/PrivateKey;)[B", this, __args);
				// TransferLocalRef hands the returned local reference to GetArray, which releases
				// it after copying into a managed byte[]. That is why no DeleteLocalRef appears
				// here.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Keeps the key wrapper alive until the Java call returns, so the handle stored in
				// __args stays valid throughout.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the callback for exportPublicKey. It shares the delegate type used by the
		/// private-key export, since both take a long and one reference and return a reference.
		/// </summary>
		static Delegate GetKeyProvider_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_keyProvider_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_keyProvider_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_KeyProvider_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_);
			return cb_keyProvider_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_;
		}

		static IntPtr n_KeyProvider_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming Java PublicKey reference as IPublicKey without taking ownership
			// of the handle.
			global::Com.Galvivo.Crypto.Foundation.IPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			byte[] __ret = __this.KeyProvider_exportPublicKey (p0, p1);
			// The managed bytes are copied into a fresh Java byte[], whose local reference becomes
			// the return value.
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI signature: a long and a PublicKey in, a byte[] out.
		/// </summary>
		[Register ("keyProvider_exportPublicKey", "(JLcom/galvivo/crypto/foundation/PublicKey;)[B", "GetKeyProvider_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe byte[] KeyProvider_exportPublicKey (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// Maps a null key to a Java null. Otherwise the peer's handle is passed, which
				// again requires a Java.Lang.Object at runtime.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("keyProvider_exportPublicKey.(JLcom/galvivo/crypto/foundation/PublicKey;)[B", this, __args);
				// Takes ownership of the returned local reference and converts the Java byte[]
				// into a managed array.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Holds the public-key wrapper reachable for the whole duration of the Java call.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the callback for exportedPrivateKeyLen. Its shape ends in an int result, which
		/// crosses JNI as a plain value with no handle conversion.
		/// </summary>
		static Delegate GetKeyProvider_exportedPrivateKeyLen_JLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_keyProvider_exportedPrivateKeyLen_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_keyProvider_exportedPrivateKeyLen_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_KeyProvider_exportedPrivateKeyLen_JLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_keyProvider_exportedPrivateKeyLen_JLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Java-to-managed callback that returns the managed override's int unchanged to Java.
		/// </summary>
		static int n_KeyProvider_exportedPrivateKeyLen_JLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the PrivateKey handle, leaving ownership of the reference with Java.
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.KeyProvider_exportedPrivateKeyLen (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The JNI signature ends in I, so the Java method returns an int.
		/// </summary>
		[Register ("keyProvider_exportedPrivateKeyLen", "(JLcom/galvivo/crypto/foundation/PrivateKey;)I", "GetKeyProvider_exportedPrivateKeyLen_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe int KeyProvider_exportedPrivateKeyLen (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// InvokeVirtualInt32Method yields the int directly. Unlike the export methods,
				// there is no reference to convert or release.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("keyProvider_exportedPrivateKeyLen.(JLcom/galvivo/crypto/foundation/PrivateKey;)I", this, __args);
				return __rm;
			} finally {
				// Keeps the key wrapper alive so its handle stays valid during the Java call.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the callback for exportedPublicKeyLen. It reuses the same delegate shape as the
		/// private-key length query: a long and a reference in, an int out.
		/// </summary>
		static Delegate GetKeyProvider_exportedPublicKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_keyProvider_exportedPublicKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_keyProvider_exportedPublicKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_KeyProvider_exportedPublicKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_);
			return cb_keyProvider_exportedPublicKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Java-to-managed callback that returns the length computed by the managed override
		/// straight back to Java.
		/// </summary>
		static int n_KeyProvider_exportedPublicKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.KeyProvider_exportedPublicKeyLen (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI signature: a long and a PublicKey in, an int out.
		/// </summary>
		[Register ("keyProvider_exportedPublicKeyLen", "(JLcom/galvivo/crypto/foundation/PublicKey;)I", "GetKeyProvider_exportedPublicKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe int KeyProvider_exportedPublicKeyLen (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null key becomes a Java null; a non-null key is passed by its peer handle.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("keyProvider_exportedPublicKeyLen.(JLcom/galvivo/crypto/foundation/PublicKey;)I", this, __args);
				return __rm;
			} finally {
				// Prevents collection of the public-key wrapper until the int has come back.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the callback for generateCompoundHybridPrivateKey. Its delegate shape takes a
		/// long and four references and returns a reference.
		/// </summary>
		static Delegate GetKeyProvider_generateCompoundHybridPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Handler ()
		{
			if (cb_keyProvider_generateCompoundHybridPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_ == null)
				cb_keyProvider_generateCompoundHybridPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLLLL_L) n_KeyProvider_generateCompoundHybridPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_);
			return cb_keyProvider_generateCompoundHybridPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_;
		}

		/// <summary>
		/// Java-to-managed callback taking a long and four AlgId handles. Each handle is wrapped
		/// separately and passed on in the same order.
		/// </summary>
		static IntPtr n_KeyProvider_generateCompoundHybridPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.AlgId p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.AlgId p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.AlgId p3 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.AlgId p4 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p4, JniHandleOwnership.DoNotTransfer)!;
			// Virtual dispatch reaches the managed subclass override, which builds the returned
			// key from the four AlgId values in their given order.
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey __ret = __this.KeyProvider_generateCompoundHybridPrivateKey (p0, p1, p2, p3, p4);
			// Converts the managed key into a local JNI reference, which Java receives as the
			// return value.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI signature: a long and four AlgId references in, a PrivateKey out.
		/// </summary>
		[Register ("keyProvider_generateCompoundHybridPrivateKey", "(JLcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetKeyProvider_generateCompoundHybridPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey? KeyProvider_generateCompoundHybridPrivateKey (long p0, global::Com.Galvivo.Crypto.Foundation.AlgId? p1, global::Com.Galvivo.Crypto.Foundation.AlgId? p2, global::Com.Galvivo.Crypto.Foundation.AlgId? p3, global::Com.Galvivo.Crypto.Foundation.AlgId? p4)
		{
			try {
				// Five slots: the long at index 0, then the four AlgId handles at indexes 1
				// through 4 in declaration order, matching the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				// Each AlgId is sent as IntPtr.Zero when null, otherwise as its Java peer handle.
				// The same rule applies to the next three slots.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("keyProvider_generateCompoundHybridPrivateKey.(JLcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;", this, __args);
				// Wraps the returned reference as IPrivateKey and takes ownership of the local
				// reference through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// All four AlgId wrappers are kept alive individually, since any one of them could
				// otherwise be collected while Java still reads its handle.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
				GC.KeepAlive (p4);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the callback for generateCompoundPrivateKey. Its delegate shape takes a long and
		/// two references and returns a reference.
		/// </summary>
		static Delegate GetKeyProvider_generateCompoundPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Handler ()
		{
			if (cb_keyProvider_generateCompoundPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_ == null)
				cb_keyProvider_generateCompoundPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLL_L) n_KeyProvider_generateCompoundPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_);
			return cb_keyProvider_generateCompoundPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_;
		}

		/// <summary>
		/// Java-to-managed callback with two AlgId handles, wrapped without taking ownership and
		/// passed on in order.
		/// </summary>
		static IntPtr n_KeyProvider_generateCompoundPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.AlgId p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.AlgId p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey __ret = __this.KeyProvider_generateCompoundPrivateKey (p0, p1, p2);
			// Returns the managed key to Java as a local JNI reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI signature: a long and two AlgId references in, a PrivateKey out.
		/// </summary>
		[Register ("keyProvider_generateCompoundPrivateKey", "(JLcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetKeyProvider_generateCompoundPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey? KeyProvider_generateCompoundPrivateKey (long p0, global::Com.Galvivo.Crypto.Foundation.AlgId? p1, global::Com.Galvivo.Crypto.Foundation.AlgId? p2)
		{
			try {
				// Three slots, in order: the long, then the first AlgId, then the second.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("keyProvider_generateCompoundPrivateKey.(JLcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;", this, __args);
				// Takes ownership of the returned local reference while wrapping it as
				// IPrivateKey.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both AlgId wrappers stay reachable until the Java call completes.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the callback for generateHybridPrivateKey. It uses the same delegate type as the
		/// compound variant; only the target method differs.
		/// </summary>
		static Delegate GetKeyProvider_generateHybridPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Handler ()
		{
			if (cb_keyProvider_generateHybridPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_ == null)
				cb_keyProvider_generateHybridPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLL_L) n_KeyProvider_generateHybridPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_);
			return cb_keyProvider_generateHybridPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_;
		}

		/// <summary>
		/// Java-to-managed callback that wraps two AlgId handles and returns the generated key as a
		/// JNI reference.
		/// </summary>
		static IntPtr n_KeyProvider_generateHybridPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.AlgId p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.AlgId p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey __ret = __this.KeyProvider_generateHybridPrivateKey (p0, p1, p2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI signature: a long and two AlgId references in, a PrivateKey out.
		/// </summary>
		[Register ("keyProvider_generateHybridPrivateKey", "(JLcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetKeyProvider_generateHybridPrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_AlgId_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey? KeyProvider_generateHybridPrivateKey (long p0, global::Com.Galvivo.Crypto.Foundation.AlgId? p1, global::Com.Galvivo.Crypto.Foundation.AlgId? p2)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Calls the Java method with the long first and the two AlgId handles in
				// declaration order.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("keyProvider_generateHybridPrivateKey.(JLcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both AlgId arguments alive until the Java call has returned.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the callback for generatePostQuantumPrivateKey. Its shape is two pointers and a
		/// long, returning a reference.
		/// </summary>
		static Delegate GetKeyProvider_generatePostQuantumPrivateKey_JHandler ()
		{
			if (cb_keyProvider_generatePostQuantumPrivateKey_J == null)
				cb_keyProvider_generatePostQuantumPrivateKey_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_KeyProvider_generatePostQuantumPrivateKey_J);
			return cb_keyProvider_generatePostQuantumPrivateKey_J;
		}

		/// <summary>
		/// Java-to-managed callback that takes only the long and returns the managed key as a local
		/// JNI reference.
		/// </summary>
		static IntPtr n_KeyProvider_generatePostQuantumPrivateKey_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey __ret = __this.KeyProvider_generatePostQuantumPrivateKey (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI signature: a long in, a PrivateKey out.
		/// </summary>
		[Register ("keyProvider_generatePostQuantumPrivateKey", "(J)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetKeyProvider_generatePostQuantumPrivateKey_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey? KeyProvider_generatePostQuantumPrivateKey (long p0)
		{
			// With no object arguments there is nothing to keep alive, so no try/finally block is
			// needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("keyProvider_generatePostQuantumPrivateKey.(J)Lcom/galvivo/crypto/foundation/PrivateKey;", this, __args);
			// Wraps the returned reference as IPrivateKey and takes ownership of the local
			// reference.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the callback for generatePrivateKey. Its shape is a long and one AlgId reference
		/// in, a reference out.
		/// </summary>
		static Delegate GetKeyProvider_generatePrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Handler ()
		{
			if (cb_keyProvider_generatePrivateKey_JLcom_galvivo_crypto_foundation_AlgId_ == null)
				cb_keyProvider_generatePrivateKey_JLcom_galvivo_crypto_foundation_AlgId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_KeyProvider_generatePrivateKey_JLcom_galvivo_crypto_foundation_AlgId_);
			return cb_keyProvider_generatePrivateKey_JLcom_galvivo_crypto_foundation_AlgId_;
		}

		/// <summary>
		/// Java-to-managed callback that wraps one AlgId handle and returns the generated key to
		/// Java.
		/// </summary>
		static IntPtr n_KeyProvider_generatePrivateKey_JLcom_galvivo_crypto_foundation_AlgId_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.AlgId p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey __ret = __this.KeyProvider_generatePrivateKey (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI signature: a long and an AlgId in, a PrivateKey out.
		/// </summary>
		[Register ("keyProvider_generatePrivateKey", "(JLcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetKeyProvider_generatePrivateKey_JLcom_galvivo_crypto_foundation_AlgId_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey? KeyProvider_generatePrivateKey (long p0, global::Com.Galvivo.Crypto.Foundation.AlgId? p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null AlgId is passed to Java as null; otherwise its peer handle is passed.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("keyProvider_generatePrivateKey.(JLcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the AlgId wrapper alive until the Java call finishes.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the callback for importPrivateKey. It shares the delegate type of the export
		/// callbacks, except that here the reference argument is a byte[] and the reference result
		/// is a key.
		/// </summary>
		static Delegate GetKeyProvider_importPrivateKey_JarrayBHandler ()
		{
			if (cb_keyProvider_importPrivateKey_JarrayB == null)
				cb_keyProvider_importPrivateKey_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_KeyProvider_importPrivateKey_JarrayB);
			return cb_keyProvider_importPrivateKey_JarrayB;
		}

		/// <summary>
		/// Java-to-managed callback that imports a key from a Java byte[] and returns the resulting
		/// key's JNI reference.
		/// </summary>
		static IntPtr n_KeyProvider_importPrivateKey_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java byte[] into a managed array. The caller's reference stays owned by
			// Java.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed import runs first, and its key is converted to a local JNI reference
			// before the array is copied back.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.KeyProvider_importPrivateKey (p0, p1));
			// Copies any changes the override made to the managed array back into the Java array.
			// This step is skipped when p1 is null.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			// Returns the key reference that was produced before the copy-back.
			return __ret;
		}
#pragma warning restore 0169

	}
}
