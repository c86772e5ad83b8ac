/*
 * Lets .NET code call the Java methods of a password-based encryption object and a password-based
 * key-derivation object, and lets Java calls reach .NET overrides of those methods. Each operation
 * has three parts: a public virtual method that calls the Java method through _members, a static
 * getter that builds and caches a callback delegate, and a static n_ callback that Java invokes
 * when a subclass overrides the method. The Register attribute ties the Java name and JNI
 * signature to the getter. Objects are addressed by a long p0, the same type the _new methods
 * return, and byte arrays are copied both ways around each call.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Galvivo.Crypto.Foundation;
namespace Com.Galvivo.Crypto.Foundation
{
	public partial class FoundationJNI : global::Java.Lang.Object {


		/// <summary>
		/// Cached callback delegate, shared by all instances; it stays null until the handler
		/// getter first runs.
		/// </summary>
		static Delegate? cb_pkcs5Pbes2_close_J;
		/// <summary>
		/// The attribute gives the Java method name, its JNI signature "(J)V" (one long, no
		/// result), and the name of the getter used to hook up an override.
		/// </summary>
		[global::Android.Runtime.Register ("pkcs5Pbes2_close", "(J)V", "GetPkcs5Pbes2_close_JHandler")]
		public virtual unsafe void Pkcs5Pbes2_close (long p0)
		{
			// Name plus signature; this string is the key _members uses to find the Java method,
			// so it must match the Register attribute exactly.
			const string __id = "pkcs5Pbes2_close.(J)V";
			try {
				// One argument slot per parameter, allocated on the stack, so it lasts only for
				// this call and needs no heap allocation.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// A virtual invoke, so an override of this method in a Java subclass runs instead
				// of the base method.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Creates the delegate on first use and returns the same cached instance afterwards; the
		/// cast picks a delegate type whose shape matches the callback: two pointers, a long, no
		/// result.
		/// </summary>
		static Delegate GetPkcs5Pbes2_close_JHandler ()
		{
			if (cb_pkcs5Pbes2_close_J == null)
				cb_pkcs5Pbes2_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Pkcs5Pbes2_close_J);
			return cb_pkcs5Pbes2_close_J;
		}

		/// <summary>
		/// Entry point for calls made from Java: jnienv and native__this arrive as raw pointers,
		/// and the Java object is looked up as its .NET wrapper before the virtual method runs.
		/// </summary>
		static void n_Pkcs5Pbes2_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// DoNotTransfer leaves the reference owned by the calling JNI frame, so the wrapper
			// does not release it.
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Pkcs5Pbes2_close (p0);
		}

		/// <summary>
		/// Cached callback for decrypt; same lazy pattern as the close handler.
		/// </summary>
		static Delegate? cb_pkcs5Pbes2_decrypt_JarrayB;
		/// <summary>
		/// Signature "(J[B)[B" takes a long and a byte array and returns a byte array.
		/// </summary>
		[global::Android.Runtime.Register ("pkcs5Pbes2_decrypt", "(J[B)[B", "GetPkcs5Pbes2_decrypt_JarrayBHandler")]
		public virtual unsafe byte[]? Pkcs5Pbes2_decrypt (long p0, byte[]? p1)
		{
			const string __id = "pkcs5Pbes2_decrypt.(J[B)[B";
			// Copies the managed bytes into a new Java byte array, which this method must release
			// itself.
			var native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The Java result comes back as a local reference to a Java byte array.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands that local reference to GetArray, which copies the bytes
				// into a new managed byte[] and releases the reference.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Copies the Java array back into p1, so any change the Java side made in place is
				// visible to the caller, then deletes the local reference; this runs even when the
				// call throws.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps p1 reachable until the Java call and the copy-back are done.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Lazily builds the decrypt callback; the delegate shape has two pointers, a long and a
		/// reference, and returns a reference.
		/// </summary>
		static Delegate GetPkcs5Pbes2_decrypt_JarrayBHandler ()
		{
			if (cb_pkcs5Pbes2_decrypt_JarrayB == null)
				cb_pkcs5Pbes2_decrypt_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Pkcs5Pbes2_decrypt_JarrayB);
			return cb_pkcs5Pbes2_decrypt_JarrayB;
		}

		/// <summary>
		/// Java array in, Java array out: the input is copied into a managed array, the override
		/// runs, and its result is copied into a new Java array returned as a local reference.
		/// </summary>
		static IntPtr n_Pkcs5Pbes2_decrypt_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result array is created before p1 is copied back, so a result that aliases p1
			// carries the values it had when the override returned.
			IntPtr __ret = JNIEnv.NewArray (__this.Pkcs5Pbes2_decrypt (p0, p1));
			// Copies edits made by the override to p1 back into the caller's Java array.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}

		/// <summary>
		/// Cached callback for the decrypted-length query.
		/// </summary>
		static Delegate? cb_pkcs5Pbes2_decryptedLen_JI;
		/// <summary>
		/// Signature "(JI)I": a long and an int in, an int out; no arrays, so nothing is copied
		/// back.
		/// </summary>
		[global::Android.Runtime.Register ("pkcs5Pbes2_decryptedLen", "(JI)I", "GetPkcs5Pbes2_decryptedLen_JIHandler")]
		public virtual unsafe int Pkcs5Pbes2_decryptedLen (long p0, int p1)
		{
			const string __id = "pkcs5Pbes2_decryptedLen.(JI)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// The int comes straight back from the Java method with no conversion.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Lazily creates the callback; the delegate shape has two pointers, a long and an int, and
		/// returns an int.
		/// </summary>
		static Delegate GetPkcs5Pbes2_decryptedLen_JIHandler ()
		{
			if (cb_pkcs5Pbes2_decryptedLen_JI == null)
				cb_pkcs5Pbes2_decryptedLen_JI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJI_I) n_Pkcs5Pbes2_decryptedLen_JI);
			return cb_pkcs5Pbes2_decryptedLen_JI;
		}

		/// <summary>
		/// Passes Java's long and int to the override and returns its int unchanged.
		/// </summary>
		static int n_Pkcs5Pbes2_decryptedLen_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Pkcs5Pbes2_decryptedLen (p0, p1);
		}

		/// <summary>
		/// Cached callback for encrypt; it follows the same pattern as decrypt.
		/// </summary>
		static Delegate? cb_pkcs5Pbes2_encrypt_JarrayB;
		/// <summary>
		/// Same "(J[B)[B" shape as decrypt: a long and a byte array in, a byte array out.
		/// </summary>
		[global::Android.Runtime.Register ("pkcs5Pbes2_encrypt", "(J[B)[B", "GetPkcs5Pbes2_encrypt_JarrayBHandler")]
		public virtual unsafe byte[]? Pkcs5Pbes2_encrypt (long p0, byte[]? p1)
		{
			const string __id = "pkcs5Pbes2_encrypt.(J[B)[B";
			// Input bytes go into a new Java array owned by this call.
			var native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps and releases the returned local reference, yielding a managed byte[].
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Copy-back and release happen in finally, so the local reference is freed even if
				// the Java method throws.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p1);
			}
		}

		static Delegate GetPkcs5Pbes2_encrypt_JarrayBHandler ()
		{
			if (cb_pkcs5Pbes2_encrypt_JarrayB == null)
				cb_pkcs5Pbes2_encrypt_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Pkcs5Pbes2_encrypt_JarrayB);
			return cb_pkcs5Pbes2_encrypt_JarrayB;
		}

		/// <summary>
		/// Bridges a Java-side call to an encrypt override, copying the input and output arrays as
		/// the decrypt callback does.
		/// </summary>
		static IntPtr n_Pkcs5Pbes2_encrypt_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewArray (__this.Pkcs5Pbes2_encrypt (p0, p1));
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}

		/// <summary>
		/// Cached callback for the encrypted-length query.
		/// </summary>
		static Delegate? cb_pkcs5Pbes2_encryptedLen_JI;
		[global::Android.Runtime.Register ("pkcs5Pbes2_encryptedLen", "(JI)I", "GetPkcs5Pbes2_encryptedLen_JIHandler")]
		public virtual unsafe int Pkcs5Pbes2_encryptedLen (long p0, int p1)
		{
			// Two length queries share the "(JI)I" signature, so only the method name in this key
			// tells them apart.
			const string __id = "pkcs5Pbes2_encryptedLen.(JI)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate GetPkcs5Pbes2_encryptedLen_JIHandler ()
		{
			if (cb_pkcs5Pbes2_encryptedLen_JI == null)
				cb_pkcs5Pbes2_encryptedLen_JI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJI_I) n_Pkcs5Pbes2_encryptedLen_JI);
			return cb_pkcs5Pbes2_encryptedLen_JI;
		}

		/// <summary>
		/// Forwards to the override; the int result is returned as is.
		/// </summary>
		static int n_Pkcs5Pbes2_encryptedLen_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Pkcs5Pbes2_encryptedLen (p0, p1);
		}

		/// <summary>
		/// Cached callback for the PBES2 _new method.
		/// </summary>
		static Delegate? cb_pkcs5Pbes2_new;
		[global::Android.Runtime.Register ("pkcs5Pbes2_new", "()J", "GetPkcs5Pbes2_newHandler")]
		public virtual unsafe long Pkcs5Pbes2_new ()
		{
			// "()J": no arguments, returns a long.
			const string __id = "pkcs5Pbes2_new.()J";
			try {
				// No arguments, so null is passed instead of an argument buffer; the long it
				// returns is what the other methods here take as p0.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate GetPkcs5Pbes2_newHandler ()
		{
			if (cb_pkcs5Pbes2_new == null)
				cb_pkcs5Pbes2_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Pkcs5Pbes2_new);
			return cb_pkcs5Pbes2_new;
		}

		/// <summary>
		/// Returns the override's long directly to Java.
		/// </summary>
		static long n_Pkcs5Pbes2_new (IntPtr jnienv, IntPtr native__this)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Pkcs5Pbes2_new ();
		}

		/// <summary>
		/// Cached callback for the precise encrypted-length query.
		/// </summary>
		static Delegate? cb_pkcs5Pbes2_preciseEncryptedLen_JI;
		[global::Android.Runtime.Register ("pkcs5Pbes2_preciseEncryptedLen", "(JI)I", "GetPkcs5Pbes2_preciseEncryptedLen_JIHandler")]
		public virtual unsafe int Pkcs5Pbes2_preciseEncryptedLen (long p0, int p1)
		{
			const string __id = "pkcs5Pbes2_preciseEncryptedLen.(JI)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// Separate Java method from the encrypted-length query, although the argument and
				// result types are the same.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate GetPkcs5Pbes2_preciseEncryptedLen_JIHandler ()
		{
			if (cb_pkcs5Pbes2_preciseEncryptedLen_JI == null)
				cb_pkcs5Pbes2_preciseEncryptedLen_JI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJI_I) n_Pkcs5Pbes2_preciseEncryptedLen_JI);
			return cb_pkcs5Pbes2_preciseEncryptedLen_JI;
		}

		static int n_Pkcs5Pbes2_preciseEncryptedLen_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Pkcs5Pbes2_preciseEncryptedLen (p0, p1);
		}

		/// <summary>
		/// Cached callback for producing algorithm info.
		/// </summary>
		static Delegate? cb_pkcs5Pbes2_produceAlgInfo_J;
		[global::Android.Runtime.Register ("pkcs5Pbes2_produceAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetPkcs5Pbes2_produceAlgInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo? Pkcs5Pbes2_produceAlgInfo (long p0)
		{
			const string __id = "pkcs5Pbes2_produceAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The Java result is an object reference of the AlgInfo type.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned local reference as an IAlgInfo and takes ownership of it
				// through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetPkcs5Pbes2_produceAlgInfo_JHandler ()
		{
			if (cb_pkcs5Pbes2_produceAlgInfo_J == null)
				cb_pkcs5Pbes2_produceAlgInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Pkcs5Pbes2_produceAlgInfo_J);
			return cb_pkcs5Pbes2_produceAlgInfo_J;
		}

		static IntPtr n_Pkcs5Pbes2_produceAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle makes a new local reference for Java to receive, so the .NET
			// wrapper keeps its own reference.
			return JNIEnv.ToLocalJniHandle (__this.Pkcs5Pbes2_produceAlgInfo (p0));
		}

		/// <summary>
		/// Cached callback for reset with a byte array.
		/// </summary>
		static Delegate? cb_pkcs5Pbes2_reset_JarrayB;
		/// <summary>
		/// "(J[B)V": a long and a byte array, no result; only the copy-back can carry changes to
		/// the array back out.
		/// </summary>
		[global::Android.Runtime.Register ("pkcs5Pbes2_reset", "(J[B)V", "GetPkcs5Pbes2_reset_JarrayBHandler")]
		public virtual unsafe void Pkcs5Pbes2_reset (long p0, byte[]? p1)
		{
			const string __id = "pkcs5Pbes2_reset.(J[B)V";
			// Allocates the Java copy of p1 before the try, so finally can release it.
			var native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies any in-place change back to p1 and then frees the local reference.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p1);
			}
		}

		static Delegate GetPkcs5Pbes2_reset_JarrayBHandler ()
		{
			if (cb_pkcs5Pbes2_reset_JarrayB == null)
				cb_pkcs5Pbes2_reset_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Pkcs5Pbes2_reset_JarrayB);
			return cb_pkcs5Pbes2_reset_JarrayB;
		}

		/// <summary>
		/// Copies the Java array in, runs the override, then writes the managed array back into the
		/// Java array.
		/// </summary>
		static void n_Pkcs5Pbes2_reset_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Pkcs5Pbes2_reset (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}

		/// <summary>
		/// Cached callback for restoring algorithm info.
		/// </summary>
		static Delegate? cb_pkcs5Pbes2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
		[global::Android.Runtime.Register ("pkcs5Pbes2_restoreAlgInfo", "(JLcom/galvivo/crypto/foundation/AlgInfo;)V", "GetPkcs5Pbes2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public virtual unsafe void Pkcs5Pbes2_restoreAlgInfo (long p0, global::Com.Galvivo.Crypto.Foundation.IAlgInfo? p1)
		{
			const string __id = "pkcs5Pbes2_restoreAlgInfo.(JLcom/galvivo/crypto/foundation/AlgInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// The interface is cast to Java.Lang.Object to get its JNI handle, so an
				// implementation that does not derive from Java.Lang.Object throws
				// InvalidCastException here; null is passed as a zero handle.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p1 alive until the Java call has used its handle.
				GC.KeepAlive (p1);
			}
		}

		static Delegate GetPkcs5Pbes2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_pkcs5Pbes2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_pkcs5Pbes2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Pkcs5Pbes2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_pkcs5Pbes2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
		}

		static void n_Pkcs5Pbes2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps Java's reference without taking ownership; the ! only silences the nullable
			// warning and performs no check.
			global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.Pkcs5Pbes2_restoreAlgInfo (p0, p1);
		}

		/// <summary>
		/// Cached callback for setting the cipher.
		/// </summary>
		static Delegate? cb_pkcs5Pbes2_setCipher_JLcom_galvivo_crypto_foundation_Cipher_;
		[global::Android.Runtime.Register ("pkcs5Pbes2_setCipher", "(JLcom/galvivo/crypto/foundation/Cipher;)V", "GetPkcs5Pbes2_setCipher_JLcom_galvivo_crypto_foundation_Cipher_Handler")]
		public virtual unsafe void Pkcs5Pbes2_setCipher (long p0, global::Com.Galvivo.Crypto.Foundation.ICipher? p1)
		{
			const string __id = "pkcs5Pbes2_setCipher.(JLcom/galvivo/crypto/foundation/Cipher;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// Same handle conversion as restoreAlgInfo: null becomes a zero handle, and
				// anything else must be a Java.Lang.Object.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Prevents the cipher wrapper from being collected while Java is still receiving
				// its handle.
				GC.KeepAlive (p1);
			}
		}

		static Delegate GetPkcs5Pbes2_setCipher_JLcom_galvivo_crypto_foundation_Cipher_Handler ()
		{
			if (cb_pkcs5Pbes2_setCipher_JLcom_galvivo_crypto_foundation_Cipher_ == null)
				cb_pkcs5Pbes2_setCipher_JLcom_galvivo_crypto_foundation_Cipher_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Pkcs5Pbes2_setCipher_JLcom_galvivo_crypto_foundation_Cipher_);
			return cb_pkcs5Pbes2_setCipher_JLcom_galvivo_crypto_foundation_Cipher_;
		}

		static void n_Pkcs5Pbes2_setCipher_JLcom_galvivo_crypto_foundation_Cipher_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Looks up the .NET wrapper for the Java cipher object before the override runs.
			global::Com.Galvivo.Crypto.Foundation.ICipher p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.Pkcs5Pbes2_setCipher (p0, p1);
		}

		/// <summary>
		/// Cached callback for setting the salted key-derivation object.
		/// </summary>
		static Delegate? cb_pkcs5Pbes2_setKdf_JLcom_galvivo_crypto_foundation_SaltedKdf_;
		[global::Android.Runtime.Register ("pkcs5Pbes2_setKdf", "(JLcom/galvivo/crypto/foundation/SaltedKdf;)V", "GetPkcs5Pbes2_setKdf_JLcom_galvivo_crypto_foundation_SaltedKdf_Handler")]
		public virtual unsafe void Pkcs5Pbes2_setKdf (long p0, global::Com.Galvivo.Crypto.Foundation.ISaltedKdf? p1)
		{
			const string __id = "pkcs5Pbes2_setKdf.(JLcom/galvivo/crypto/foundation/SaltedKdf;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// Passes the key-derivation object's JNI handle, or zero for null.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		static Delegate GetPkcs5Pbes2_setKdf_JLcom_galvivo_crypto_foundation_SaltedKdf_Handler ()
		{
			if (cb_pkcs5Pbes2_setKdf_JLcom_galvivo_crypto_foundation_SaltedKdf_ == null)
				cb_pkcs5Pbes2_setKdf_JLcom_galvivo_crypto_foundation_SaltedKdf_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Pkcs5Pbes2_setKdf_JLcom_galvivo_crypto_foundation_SaltedKdf_);
			return cb_pkcs5Pbes2_setKdf_JLcom_galvivo_crypto_foundation_SaltedKdf_;
		}

		static void n_Pkcs5Pbes2_setKdf_JLcom_galvivo_crypto_foundation_SaltedKdf_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The reference stays owned by the Java caller because of DoNotTransfer.
			global::Com.Galvivo.Crypto.Foundation.ISaltedKdf p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ISaltedKdf> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.Pkcs5Pbes2_setKdf (p0, p1);
		}

		/// <summary>
		/// Cached callback for the PBKDF2 algorithm id query.
		/// </summary>
		static Delegate? cb_pkcs5Pbkdf2_algId_J;
		[global::Android.Runtime.Register ("pkcs5Pbkdf2_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetPkcs5Pbkdf2_algId_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId? Pkcs5Pbkdf2_algId (long p0)
		{
			const string __id = "pkcs5Pbkdf2_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is wrapped as an AlgId taken from a local reference that this call
				// now owns.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetPkcs5Pbkdf2_algId_JHandler ()
		{
			if (cb_pkcs5Pbkdf2_algId_J == null)
				cb_pkcs5Pbkdf2_algId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Pkcs5Pbkdf2_algId_J);
			return cb_pkcs5Pbkdf2_algId_J;
		}

		static IntPtr n_Pkcs5Pbkdf2_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the override's AlgId back to a fresh local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.Pkcs5Pbkdf2_algId (p0));
		}

		/// <summary>
		/// Cached callback for the PBKDF2 close method.
		/// </summary>
		static Delegate? cb_pkcs5Pbkdf2_close_J;
		[global::Android.Runtime.Register ("pkcs5Pbkdf2_close", "(J)V", "GetPkcs5Pbkdf2_close_JHandler")]
		public virtual unsafe void Pkcs5Pbkdf2_close (long p0)
		{
			const string __id = "pkcs5Pbkdf2_close.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Void virtual call with the single long argument.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate GetPkcs5Pbkdf2_close_JHandler ()
		{
			if (cb_pkcs5Pbkdf2_close_J == null)
				cb_pkcs5Pbkdf2_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Pkcs5Pbkdf2_close_J);
			return cb_pkcs5Pbkdf2_close_J;
		}

		static void n_Pkcs5Pbkdf2_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Pkcs5Pbkdf2_close (p0);
		}

		/// <summary>
		/// Cached callback for derive.
		/// </summary>
		static Delegate? cb_pkcs5Pbkdf2_derive_JarrayBI;
		/// <summary>
		/// "(J[BI)[B": a long, a byte array and an int in, a byte array out.
		/// </summary>
		[global::Android.Runtime.Register ("pkcs5Pbkdf2_derive", "(J[BI)[B", "GetPkcs5Pbkdf2_derive_JarrayBIHandler")]
		public virtual unsafe byte[]? Pkcs5Pbkdf2_derive (long p0, byte[]? p1, int p2)
		{
			const string __id = "pkcs5Pbkdf2_derive.(J[BI)[B";
			var native_p1 = JNIEnv.NewArray (p1);
			try {
				// Three argument slots, in the same order as the JNI signature: the long, the
				// array handle, then the int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Copies the derived bytes into a new managed array and releases the Java
				// reference.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Copies any change to p1 back to the caller and frees the temporary Java array.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p1);
			}
		}

		static Delegate GetPkcs5Pbkdf2_derive_JarrayBIHandler ()
		{
			if (cb_pkcs5Pbkdf2_derive_JarrayBI == null)
				cb_pkcs5Pbkdf2_derive_JarrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLI_L) n_Pkcs5Pbkdf2_derive_JarrayBI);
			return cb_pkcs5Pbkdf2_derive_JarrayBI;
		}

		/// <summary>
		/// Copies the input array in, calls the override, turns its result into a new Java array,
		/// and copies p1 back before returning.
		/// </summary>
		static IntPtr n_Pkcs5Pbkdf2_derive_JarrayBI (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewArray (__this.Pkcs5Pbkdf2_derive (p0, p1, p2));
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}

		/// <summary>
		/// Cached callback for the PBKDF2 _new method.
		/// </summary>
		static Delegate? cb_pkcs5Pbkdf2_new;
		[global::Android.Runtime.Register ("pkcs5Pbkdf2_new", "()J", "GetPkcs5Pbkdf2_newHandler")]
		public virtual unsafe long Pkcs5Pbkdf2_new ()
		{
			const string __id = "pkcs5Pbkdf2_new.()J";
			try {
				// Null argument buffer because the Java method takes no arguments; returns the
				// long used as p0 elsewhere.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate GetPkcs5Pbkdf2_newHandler ()
		{
			if (cb_pkcs5Pbkdf2_new == null)
				cb_pkcs5Pbkdf2_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Pkcs5Pbkdf2_new);
			return cb_pkcs5Pbkdf2_new;
		}

		static long n_Pkcs5Pbkdf2_new (IntPtr jnienv, IntPtr native__this)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Pkcs5Pbkdf2_new ();
		}

		/// <summary>
		/// Cached callback for producing PBKDF2 algorithm info.
		/// </summary>
		static Delegate? cb_pkcs5Pbkdf2_produceAlgInfo_J;
		[global::Android.Runtime.Register ("pkcs5Pbkdf2_produceAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetPkcs5Pbkdf2_produceAlgInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo? Pkcs5Pbkdf2_produceAlgInfo (long p0)
		{
			const string __id = "pkcs5Pbkdf2_produceAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned Java object as IAlgInfo and takes ownership of the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetPkcs5Pbkdf2_produceAlgInfo_JHandler ()
		{
			if (cb_pkcs5Pbkdf2_produceAlgInfo_J == null)
				cb_pkcs5Pbkdf2_produceAlgInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Pkcs5Pbkdf2_produceAlgInfo_J);
			return cb_pkcs5Pbkdf2_produceAlgInfo_J;
		}

		static IntPtr n_Pkcs5Pbkdf2_produceAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Pkcs5Pbkdf2_produceAlgInfo (p0));
		}

		/// <summary>
		/// Cached callback for the PBKDF2 reset that takes a byte array and an int.
		/// </summary>
		static Delegate? cb_pkcs5Pbkdf2_reset_JarrayBI;
		/// <summary>
		/// Builds the callback once and caches it; the delegate shape has two pointers, a long, a
		/// reference and an int, with no result.
		/// </summary>
		static Delegate GetPkcs5Pbkdf2_reset_JarrayBIHandler ()
		{
			if (cb_pkcs5Pbkdf2_reset_JarrayBI == null)
				cb_pkcs5Pbkdf2_reset_JarrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLI_V) n_Pkcs5Pbkdf2_reset_JarrayBI);
			return cb_pkcs5Pbkdf2_reset_JarrayBI;
		}

	}
}
