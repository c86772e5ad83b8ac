/*
 * These members connect managed code to the Java class's hybridKeyAlg_* methods in two directions.
 * Each public virtual method packs its arguments into JNI values and calls the Java method through
 * _members.InstanceMethods. Object arguments travel as their Handle, byte arrays are copied into
 * Java arrays and back, and results are wrapped as managed objects or copied into managed arrays.
 * Each Get...Handler method, named in its Register attribute, builds and caches a delegate to a
 * static n_ method. That n_ method is how a call coming from Java reaches a managed override: it
 * turns the raw JNI handles into managed objects, calls the virtual method, and turns the result
 * back into a handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	public partial class FoundationJNI : global::Java.Lang.Object {

		// Metadata.xml XPath method reference: path="/api/package[@name='telroren-android.jar']/class[@name='FoundationJNI']/method[@name='hybridKeyAlg_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("hybridKeyAlg_close", "(J)V", "GetHybridKeyAlg_close_JHandler")]
		public unsafe virtual void HybridKeyAlg_close (long p0)
		{
			// The id is the Java method name, a dot, then its JNI descriptor. "(J)V" means one
			// long argument and a void return. It must match the Java declaration exactly, or the
			// method lookup fails.
			const string __id = "hybridKeyAlg_close.(J)V";
			// The argument block is allocated on the stack, so it adds no heap garbage and is
			// valid only until this method returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// p0 is passed through unchanged. There are no object or array arguments here, so no
			// reference needs to be released and no try/finally is needed.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// This connector is named as the third Register argument for hybridKeyAlg_decrypt. The
		/// delegate is created on first request and stored in the static field, so later requests
		/// return that same instance.
		/// </summary>
		static Delegate GetHybridKeyAlg_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler ()
		{
			if (cb_hybridKeyAlg_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB == null)
				cb_hybridKeyAlg_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLL_L) n_HybridKeyAlg_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB);
			return cb_hybridKeyAlg_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB;
		}

		/// <summary>
		/// Java calls this when hybridKeyAlg_decrypt is invoked on an object whose managed type
		/// overrides HybridKeyAlg_decrypt. Every argument arrives as a raw JNI value and must be
		/// converted before the managed method can use it.
		/// </summary>
		static IntPtr n_HybridKeyAlg_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			// DoNotTransfer borrows the incoming references: Java still owns them, so the wrapper
			// must not delete them. The ! only silences the nullability warning and performs no
			// check.
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The Java byte array is copied into a new managed array. Writes to p2 therefore do
			// not reach Java until they are copied back below.
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed result is copied into a new Java array, and that array's handle is what
			// goes back to the Java caller.
			var __ret = JNIEnv.NewArray (__this.HybridKeyAlg_decrypt (p0, p1, p2));
			// Any bytes the override changed in p2 are written back into the caller's Java array.
			// For example, if the override zeroes all 16 bytes of its input, the Java caller sees
			// 16 zeroes too. A null array has nothing to copy.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			// The returned handle is a new Java array reference created above for the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='telroren-android.jar']/class[@name='FoundationJNI']/method[@name='hybridKeyAlg_decrypt' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[3][@type='byte[]']]"
		[Register ("hybridKeyAlg_decrypt", "(JLcom/galvivo/crypto/foundation/PrivateKey;[B)[B", "GetHybridKeyAlg_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler")]
		public unsafe virtual byte[]? HybridKeyAlg_decrypt (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1, byte[]? p2)
		{
			// The caller's managed array is copied into a fresh Java array, because Java cannot
			// read managed memory directly.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			// The finally block runs whether the Java call returns or throws, so the copy-back and
			// reference cleanup are never skipped.
			try {
				// The descriptor "(JLcom/galvivo/crypto/foundation/PrivateKey;[B)[B" reads as: a
				// long, a PrivateKey object and a byte array in, a byte array out.
				const string __id = "hybridKeyAlg_decrypt.(JLcom/galvivo/crypto/foundation/PrivateKey;[B)[B";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				// A null key is sent as IntPtr.Zero, which Java receives as null. The cast to
				// Java.Lang.Object is needed because the interface type exposes no Handle.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				// The Java method returns an object reference, since a byte array is an object in
				// JNI, so the object-returning invoke is used.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets the conversion release the local reference once the bytes
				// are copied into a new managed byte[].
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// The copy-back and delete only make sense when an array was actually sent, so
				// both are skipped when p2 is null.
				if (p2 != null) {
					// Changes Java made to the array it received are copied back into the caller's
					// array, so in-place edits stay visible after the call.
					JNIEnv.CopyArray (native_p2, p2);
					// The local reference to the temporary Java array is released here rather than
					// left until the JNI frame ends.
					JNIEnv.DeleteLocalRef (native_p2);
				}
				// Keeping p1 and p2 reachable until this point stops the collector from finalizing
				// their wrappers, and so invalidating p1's Handle, while Java is still using it.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// This connector, named in the Register attribute of hybridKeyAlg_decryptedLen, lazily
		/// builds and caches the delegate Java uses to reach the managed override.
		/// </summary>
		static Delegate GetHybridKeyAlg_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler ()
		{
			if (cb_hybridKeyAlg_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I == null)
				cb_hybridKeyAlg_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLI_I) n_HybridKeyAlg_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I);
			return cb_hybridKeyAlg_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I;
		}

		/// <summary>
		/// There is no array argument here, so no copy-back is needed. The int p2 and the int
		/// result cross the boundary as plain values.
		/// </summary>
		static int n_HybridKeyAlg_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The int returned by the override is handed straight back to Java as the method
			// result.
			return __this.HybridKeyAlg_decryptedLen (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='telroren-android.jar']/class[@name='FoundationJNI']/method[@name='hybridKeyAlg_decryptedLen' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[3][@type='int']]"
		[Register ("hybridKeyAlg_decryptedLen", "(JLcom/galvivo/crypto/foundation/PrivateKey;I)I", "GetHybridKeyAlg_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler")]
		public unsafe virtual int HybridKeyAlg_decryptedLen (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1, int p2)
		{
			// The try/finally here exists only so that p1 is kept alive until after the call.
			// There are no arrays to copy or release.
			try {
				// Descriptor "(J...PrivateKey;I)I": a long, a PrivateKey and an int in, an int
				// out.
				const string __id = "hybridKeyAlg_decryptedLen.(JLcom/galvivo/crypto/foundation/PrivateKey;I)I";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				// The int comes back as the Java method's return value with no conversion or range
				// check.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Keeps the key wrapper alive until Java has finished with its Handle.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for hybridKeyAlg_encrypt. Its delegate shape is the same one used for decrypt,
		/// because both take a long, an object and an array, and return an array.
		/// </summary>
		static Delegate GetHybridKeyAlg_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayBHandler ()
		{
			if (cb_hybridKeyAlg_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB == null)
				cb_hybridKeyAlg_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLL_L) n_HybridKeyAlg_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB);
			return cb_hybridKeyAlg_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB;
		}

		/// <summary>
		/// This mirrors the decrypt entry point, with p1 resolved as a public key instead of a
		/// private key.
		/// </summary>
		static IntPtr n_HybridKeyAlg_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The input bytes are copied out of Java into a new managed array before the override
			// runs.
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override's result is copied into a new Java byte array, and its handle becomes
			// the return value.
			var __ret = JNIEnv.NewArray (__this.HybridKeyAlg_encrypt (p0, p1, p2));
			// Changes the override made to the input array are pushed back into the Java array, so
			// both sides agree after the call.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='telroren-android.jar']/class[@name='FoundationJNI']/method[@name='hybridKeyAlg_encrypt' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[3][@type='byte[]']]"
		[Register ("hybridKeyAlg_encrypt", "(JLcom/galvivo/crypto/foundation/PublicKey;[B)[B", "GetHybridKeyAlg_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayBHandler")]
		public unsafe virtual byte[]? HybridKeyAlg_encrypt (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1, byte[]? p2)
		{
			// The plaintext is copied into a temporary Java array, which is only released in the
			// finally block.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				const string __id = "hybridKeyAlg_encrypt.(JLcom/galvivo/crypto/foundation/PublicKey;[B)[B";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				// A null public key reaches Java as a null reference rather than causing a managed
				// exception here.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				// The call is dispatched on the Java peer of this object, using the id above to
				// find the method.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Java result is copied into a managed byte[] and its local reference is
				// released.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// When p2 is null nothing was allocated, so nothing is copied back or deleted.
				if (p2 != null) {
					// Java-side writes to the input buffer are copied into the caller's array
					// before the temporary reference is deleted.
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				// Both arguments stay reachable until the Java call and the copy-back have
				// finished.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for hybridKeyAlg_encryptedLen. The delegate is created once and reused on
		/// later requests.
		/// </summary>
		static Delegate GetHybridKeyAlg_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_IHandler ()
		{
			if (cb_hybridKeyAlg_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I == null)
				cb_hybridKeyAlg_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLI_I) n_HybridKeyAlg_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I);
			return cb_hybridKeyAlg_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I;
		}

		/// <summary>
		/// This borrows the public-key reference from Java, passes the int through unchanged, and
		/// returns the override's int result.
		/// </summary>
		static int n_HybridKeyAlg_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			return __this.HybridKeyAlg_encryptedLen (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='telroren-android.jar']/class[@name='FoundationJNI']/method[@name='hybridKeyAlg_encryptedLen' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[3][@type='int']]"
		[Register ("hybridKeyAlg_encryptedLen", "(JLcom/galvivo/crypto/foundation/PublicKey;I)I", "GetHybridKeyAlg_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_IHandler")]
		public unsafe virtual int HybridKeyAlg_encryptedLen (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1, int p2)
		{
			// Only p1 is a reference, so the finally block's one job is keeping it alive for the
			// call.
			try {
				const string __id = "hybridKeyAlg_encryptedLen.(JLcom/galvivo/crypto/foundation/PublicKey;I)I";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				// The returned int is passed through without conversion.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for hybridKeyAlg_exportPrivateKey. Its delegate shape takes a long plus one
		/// object and returns an object handle.
		/// </summary>
		static Delegate GetHybridKeyAlg_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_hybridKeyAlg_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_hybridKeyAlg_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_HybridKeyAlg_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_hybridKeyAlg_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Java calls this when a managed override exists. It returns a JNI handle that Java reads
		/// as a RawPrivateKey.
		/// </summary>
		static IntPtr n_HybridKeyAlg_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle produces a new local reference that Java can own, so handing it
			// back does not affect the managed wrapper.
			return JNIEnv.ToLocalJniHandle (__this.HybridKeyAlg_exportPrivateKey (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='telroren-android.jar']/class[@name='FoundationJNI']/method[@name='hybridKeyAlg_exportPrivateKey' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("hybridKeyAlg_exportPrivateKey", "(JLcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;", "GetHybridKeyAlg_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? HybridKeyAlg_exportPrivateKey (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1)
		{
			// The try/finally keeps p1 alive until the Java call has returned.
			try {
				// Descriptor: a long and a PrivateKey in, a RawPrivateKey object out.
				const string __id = "hybridKeyAlg_exportPrivateKey.(JLcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned reference is wrapped as a RawPrivateKey. TransferLocalRef hands the
				// local reference's ownership to that wrapping step.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for hybridKeyAlg_exportPublicKey, built and cached like the others.
		/// </summary>
		static Delegate GetHybridKeyAlg_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_hybridKeyAlg_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_hybridKeyAlg_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_HybridKeyAlg_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_);
			return cb_hybridKeyAlg_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// This is the public-key counterpart of the export entry point above: it borrows the key,
		/// calls the override, and returns a new local handle.
		/// </summary>
		static IntPtr n_HybridKeyAlg_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The managed RawPublicKey result is turned into a local reference for the Java
			// caller.
			return JNIEnv.ToLocalJniHandle (__this.HybridKeyAlg_exportPublicKey (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='telroren-android.jar']/class[@name='FoundationJNI']/method[@name='hybridKeyAlg_exportPublicKey' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey']]"
		[Register ("hybridKeyAlg_exportPublicKey", "(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;", "GetHybridKeyAlg_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.RawPublicKey? HybridKeyAlg_exportPublicKey (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1)
		{
			// As with the private-key export, only the key argument needs keeping alive.
			try {
				const string __id = "hybridKeyAlg_exportPublicKey.(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Java RawPublicKey reference is wrapped as a managed RawPublicKey, and the
				// local reference passes to the wrapping step.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for hybridKeyAlg_generateEphemeralKey, which takes a Key and produces a
		/// PrivateKey.
		/// </summary>
		static Delegate GetHybridKeyAlg_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_Handler ()
		{
			if (cb_hybridKeyAlg_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_ == null)
				cb_hybridKeyAlg_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_HybridKeyAlg_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_);
			return cb_hybridKeyAlg_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_;
		}

		/// <summary>
		/// The argument is resolved as the general IKey interface, not a public or private key,
		/// matching the Java parameter type Key.
		/// </summary>
		static IntPtr n_HybridKeyAlg_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The private key returned by the override goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.HybridKeyAlg_generateEphemeralKey (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='telroren-android.jar']/class[@name='FoundationJNI']/method[@name='hybridKeyAlg_generateEphemeralKey' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Key']]"
		[Register ("hybridKeyAlg_generateEphemeralKey", "(JLcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetHybridKeyAlg_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_Handler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IPrivateKey? HybridKeyAlg_generateEphemeralKey (long p0, global::Com.Galvivo.Crypto.Foundation.IKey? p1)
		{
			// The key argument is kept alive until the call ends, even if Java throws.
			try {
				const string __id = "hybridKeyAlg_generateEphemeralKey.(JLcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// Any object implementing IKey is accepted, as long as it is backed by a
				// Java.Lang.Object that has a Handle.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is wrapped through the IPrivateKey interface, because the Java return
				// type is the PrivateKey interface.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for hybridKeyAlg_importPrivateKey, the inverse direction of exportPrivateKey:
		/// RawPrivateKey in, PrivateKey out.
		/// </summary>
		static Delegate GetHybridKeyAlg_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
		{
			if (cb_hybridKeyAlg_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
				cb_hybridKeyAlg_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_HybridKeyAlg_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_);
			return cb_hybridKeyAlg_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
		}

		/// <summary>
		/// This converts the incoming RawPrivateKey handle, calls the override, and returns a local
		/// handle to the resulting key.
		/// </summary>
		static IntPtr n_HybridKeyAlg_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The raw key reference is borrowed, not owned, so it stays valid on the Java side
			// after this returns.
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.HybridKeyAlg_importPrivateKey (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='telroren-android.jar']/class[@name='FoundationJNI']/method[@name='hybridKeyAlg_importPrivateKey' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.RawPrivateKey']]"
		[Register ("hybridKeyAlg_importPrivateKey", "(JLcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetHybridKeyAlg_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IPrivateKey? HybridKeyAlg_importPrivateKey (long p0, global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? p1)
		{
			// The finally block keeps the RawPrivateKey wrapper reachable for the length of the
			// Java call.
			try {
				const string __id = "hybridKeyAlg_importPrivateKey.(JLcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The PrivateKey object Java returns is wrapped behind IPrivateKey, and the local
				// reference is handed over.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for hybridKeyAlg_importPublicKey, cached in its static field after the first
		/// request.
		/// </summary>
		static Delegate GetHybridKeyAlg_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
		{
			if (cb_hybridKeyAlg_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ == null)
				cb_hybridKeyAlg_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_HybridKeyAlg_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_);
			return cb_hybridKeyAlg_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
		}

		/// <summary>
		/// This entry point for importPublicKey borrows the RawPublicKey reference, calls the
		/// override, and returns a new local reference to the key it produces.
		/// </summary>
		static IntPtr n_HybridKeyAlg_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.HybridKeyAlg_importPublicKey (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='telroren-android.jar']/class[@name='FoundationJNI']/method[@name='hybridKeyAlg_importPublicKey' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.RawPublicKey']]"
		[Register ("hybridKeyAlg_importPublicKey", "(JLcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;", "GetHybridKeyAlg_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IPublicKey? HybridKeyAlg_importPublicKey (long p0, global::Com.Galvivo.Crypto.Foundation.RawPublicKey? p1)
		{
			// Only p1 needs to be kept alive while Java runs.
			try {
				const string __id = "hybridKeyAlg_importPublicKey.(JLcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Java PublicKey result is exposed through the IPublicKey interface.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for hybridKeyAlg_makeKey, which takes two PrivateKey arguments. The delegate
		/// shape is the same as for encrypt and decrypt.
		/// </summary>
		static Delegate GetHybridKeyAlg_makeKey_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_hybridKeyAlg_makeKey_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_hybridKeyAlg_makeKey_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLL_L) n_HybridKeyAlg_makeKey_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_hybridKeyAlg_makeKey_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Both key arguments are borrowed references and are converted separately, in Java
		/// argument order.
		/// </summary>
		static IntPtr n_HybridKeyAlg_makeKey_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// p2 is resolved the same way as p1. Neither is checked for null here.
			var p2 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// The combined key from the override is returned to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.HybridKeyAlg_makeKey (p0, p1, p2));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='telroren-android.jar']/class[@name='FoundationJNI']/method[@name='hybridKeyAlg_makeKey' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[3][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("hybridKeyAlg_makeKey", "(JLcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetHybridKeyAlg_makeKey_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IPrivateKey? HybridKeyAlg_makeKey (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p2)
		{
			// Two object arguments are sent, so both must be kept alive in the finally block.
			try {
				const string __id = "hybridKeyAlg_makeKey.(JLcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				// The two keys fill argument slots 1 and 2 in the same order as the descriptor.
				// Swapping them would swap the Java parameters.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Either key may be null independently, and each is then sent as a Java null.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// p1 and p2 both stay reachable until the Java call has returned.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for hybridKeyAlg_new, whose delegate takes only the environment and the
		/// instance and returns a long.
		/// </summary>
		static Delegate GetHybridKeyAlg_newHandler ()
		{
			if (cb_hybridKeyAlg_new == null)
				cb_hybridKeyAlg_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_HybridKeyAlg_new);
			return cb_hybridKeyAlg_new;
		}

		/// <summary>
		/// Java calls this when the managed type overrides HybridKeyAlg_new. Only the instance
		/// needs converting, and the long is returned as is.
		/// </summary>
		static long n_HybridKeyAlg_new (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HybridKeyAlg_new ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='telroren-android.jar']/class[@name='FoundationJNI']/method[@name='hybridKeyAlg_new' and count(parameter)=0]"
		[Register ("hybridKeyAlg_new", "()J", "GetHybridKeyAlg_newHandler")]
		public unsafe virtual long HybridKeyAlg_new ()
		{
			// Descriptor "()J": no arguments, a long result.
			const string __id = "hybridKeyAlg_new.()J";
			// There are no arguments, so null is passed instead of an argument block and no
			// try/finally or keep-alive is needed.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for hybridKeyAlg_setCipher. The delegate is cast to a shape that returns
		/// nothing, and it is cached in its static field like every other connector here.
		/// </summary>
		static Delegate GetHybridKeyAlg_setCipher_JLcom_galvivo_crypto_foundation_CipherAuth_Handler ()
		{
			if (cb_hybridKeyAlg_setCipher_JLcom_galvivo_crypto_foundation_CipherAuth_ == null)
				cb_hybridKeyAlg_setCipher_JLcom_galvivo_crypto_foundation_CipherAuth_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_HybridKeyAlg_setCipher_JLcom_galvivo_crypto_foundation_CipherAuth_);
			return cb_hybridKeyAlg_setCipher_JLcom_galvivo_crypto_foundation_CipherAuth_;
		}
#pragma warning restore 0169
	}
}
