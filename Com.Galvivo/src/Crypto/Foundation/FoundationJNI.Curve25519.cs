/*
 * Lets managed code and Java call each other's Curve25519 key and encryption operations across
 * JNI. Each operation has three parts. A public virtual method packs its arguments into JNI values
 * and calls the matching Java method on this object through _members, using a method name plus
 * signature string. A static n_ method receives calls coming from Java, turns the raw handles back
 * into managed objects, and calls that same virtual method. A static Get...Handler method builds
 * and caches the delegate that the Register attribute names, so the runtime can route the Java
 * native call to the n_ method. Every operation takes a long as its first argument, and
 * Curve25519_new returns a long.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation {
	public partial class FoundationJNI : global::Java.Lang.Object {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='curve25519_encrypt' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[3][@type='byte[]']]"
		[Register ("curve25519_encrypt", "(JLcom/galvivo/crypto/foundation/PublicKey;[B)[B", "GetCurve25519_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayBHandler")]
		public virtual unsafe byte[] Curve25519_encrypt (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1, byte[] p2)
		{
			// Copies the managed bytes into a new Java byte array and keeps its local reference.
			// This happens before the try block because the finally block copies from this
			// reference and then deletes it.
			var __p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				// The argument buffer lives on the stack and has one slot per Java parameter, here
				// three, so the call makes no heap allocation.
				var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				// A null key becomes a zero handle, which Java receives as null. A non-null key
				// must also be a Java.Lang.Object, or this cast throws InvalidCastException.
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (__p2);
				// The string is the Java method name, a dot, and its JNI signature: J is long,
				// L...; is an object type, [B is a byte array. It must match the Java declaration
				// exactly or the method lookup fails.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("curve25519_encrypt.(JLcom/galvivo/crypto/foundation/PublicKey;[B)[B", this, __args);
				// The returned Java array is copied into a new managed byte array.
				// TransferLocalRef hands over the call's local reference so it gets released
				// instead of leaking.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Writes any changes Java made to the array back into the caller's byte[], then
				// frees the temporary local reference. This runs even when the call throws.
				// Without the delete, local references would build up in the current JNI frame.
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (__p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (__p2);
				}
				// Keeps the managed wrappers reachable until the Java call returns, so the
				// collector cannot finalize them and release their Java handles while Java is
				// still using them.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Builds the delegate that wraps n_Curve25519_encryptedLen on first use and keeps it in a
		/// static field. Holding it keeps the delegate alive while native code refers to it, and
		/// later calls reuse the same instance.
		/// </summary>
		static Delegate GetCurve25519_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_IHandler ()
		{
			if (cb_curve25519_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I == null)
				cb_curve25519_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLI_I) n_Curve25519_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I);
			return cb_curve25519_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I;
		}

		/// <summary>
		/// Entry point for calls coming from Java. DoNotTransfer means the incoming handles still
		/// belong to the JNI caller, so the wrappers made here must not release them.
		/// </summary>
		static int n_Curve25519_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the virtual method, so a managed subclass that overrides
			// Curve25519_encryptedLen receives Java's call. With no override, the call goes back
			// to the Java implementation.
			int __ret = __this.Curve25519_encryptedLen (p0, p1, p2);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='curve25519_encryptedLen' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[3][@type='int']]"
		[Register ("curve25519_encryptedLen", "(JLcom/galvivo/crypto/foundation/PublicKey;I)I", "GetCurve25519_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_IHandler")]
		public virtual unsafe int Curve25519_encryptedLen (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1, int p2)
		{
			// Only the key wrapper needs to stay alive here. The int argument and the int result
			// need no handle or array conversion.
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				// The Java int comes back directly as the result, so there is no reference to
				// release.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("curve25519_encryptedLen.(JLcom/galvivo/crypto/foundation/PublicKey;I)I", this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Same lazy caching pattern as the other handler getters, for the export-private-key
		/// callback.
		/// </summary>
		static Delegate GetCurve25519_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_curve25519_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_curve25519_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Curve25519_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_curve25519_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Java expects an object reference back. ToLocalJniHandle gives it a new local reference
		/// to the returned managed wrapper's Java object.
		/// </summary>
		static IntPtr n_Curve25519_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The managed result is typed as the RawPrivateKey class, while the parameter comes in
			// as the IPrivateKey interface.
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey __ret = __this.Curve25519_exportPrivateKey (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='curve25519_exportPrivateKey' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("curve25519_exportPrivateKey", "(JLcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;", "GetCurve25519_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPrivateKey Curve25519_exportPrivateKey (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1)
		{
			// The try/finally exists only so the key argument is kept alive even when the Java
			// call throws.
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				// Two slots: the long first, then the key's handle, or zero when the key is null.
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("curve25519_exportPrivateKey.(JLcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;", this, __args);
				// Wraps the returned reference as a RawPrivateKey. TransferLocalRef lets the
				// wrapper take over the local reference that the call produced.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Caches the delegate for the export-public-key callback on first request.
		/// </summary>
		static Delegate GetCurve25519_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_curve25519_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_curve25519_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Curve25519_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_);
			return cb_curve25519_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Mirrors the private-key export callback, but for public keys. It returns a local
		/// reference to the RawPublicKey result.
		/// </summary>
		static IntPtr n_Curve25519_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey __ret = __this.Curve25519_exportPublicKey (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='curve25519_exportPublicKey' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey']]"
		[Register ("curve25519_exportPublicKey", "(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;", "GetCurve25519_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPublicKey Curve25519_exportPublicKey (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1)
		{
			// Same shape as Curve25519_exportPrivateKey. Only the parameter and return types and
			// the signature string differ.
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("curve25519_exportPublicKey.(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;", this, __args);
				// Ownership of the local reference moves to the new RawPublicKey wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Caches the delegate for the ephemeral-key callback.
		/// </summary>
		static Delegate GetCurve25519_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_Handler ()
		{
			if (cb_curve25519_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_ == null)
				cb_curve25519_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Curve25519_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_);
			return cb_curve25519_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_;
		}

		/// <summary>
		/// Unlike the export callbacks, the incoming key is resolved as the general IKey interface
		/// and the result is returned as an IPrivateKey.
		/// </summary>
		static IntPtr n_Curve25519_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey __ret = __this.Curve25519_generateEphemeralKey (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='curve25519_generateEphemeralKey' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Key']]"
		[Register ("curve25519_generateEphemeralKey", "(JLcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetCurve25519_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey Curve25519_generateEphemeralKey (long p0, global::Com.Galvivo.Crypto.Foundation.IKey p1)
		{
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				// Casting the IKey to Java.Lang.Object is how its JNI handle is reached.
				// Implementations that are not Java objects fail at this cast.
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("curve25519_generateEphemeralKey.(JLcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;", this, __args);
				// The result is returned through the IPrivateKey interface. GetObject produces a
				// wrapper for that interface from the returned reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Caches the delegate for the key-generation callback, whose only argument is the long.
		/// </summary>
		static Delegate GetCurve25519_generateKey_JHandler ()
		{
			if (cb_curve25519_generateKey_J == null)
				cb_curve25519_generateKey_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Curve25519_generateKey_J);
			return cb_curve25519_generateKey_J;
		}

		/// <summary>
		/// There is no reference parameter to resolve, only the receiver, and the result goes back
		/// as a new local reference.
		/// </summary>
		static IntPtr n_Curve25519_generateKey_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey __ret = __this.Curve25519_generateKey (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='curve25519_generateKey' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("curve25519_generateKey", "(J)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetCurve25519_generateKey_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey Curve25519_generateKey (long p0)
		{
			// No try/finally is needed here. The only argument is a long, so there is no array to
			// free and no wrapper to keep alive.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("curve25519_generateKey.(J)Lcom/galvivo/crypto/foundation/PrivateKey;", this, __args);
			// If Java returns null, the handle is zero and GetObject gives null rather than a
			// wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Caches the delegate for the private-key import callback.
		/// </summary>
		static Delegate GetCurve25519_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
		{
			if (cb_curve25519_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
				cb_curve25519_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Curve25519_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_);
			return cb_curve25519_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
		}

		/// <summary>
		/// Converts the incoming raw private key handle into a RawPrivateKey wrapper without taking
		/// ownership, then returns the imported key as a local reference.
		/// </summary>
		static IntPtr n_Curve25519_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey __ret = __this.Curve25519_importPrivateKey (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='curve25519_importPrivateKey' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.RawPrivateKey']]"
		[Register ("curve25519_importPrivateKey", "(JLcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetCurve25519_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey Curve25519_importPrivateKey (long p0, global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p1)
		{
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				// RawPrivateKey is a concrete class, so no interface cast is needed to reach
				// Handle. The cast to object makes the null test a plain reference comparison that
				// no equality operator overload can change.
				__args [1] = new global::Java.Interop.JniArgumentValue ((object) p1 == null ? global::System.IntPtr.Zero : p1.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("curve25519_importPrivateKey.(JLcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", this, __args);
				// The Java result is an interface-typed object and is wrapped through IPrivateKey
				// with the local reference transferred.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Caches the delegate for the public-key import callback.
		/// </summary>
		static Delegate GetCurve25519_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
		{
			if (cb_curve25519_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ == null)
				cb_curve25519_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Curve25519_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_);
			return cb_curve25519_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
		}

		/// <summary>
		/// Mirror of the private-key import callback, going from RawPublicKey to IPublicKey.
		/// </summary>
		static IntPtr n_Curve25519_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey __ret = __this.Curve25519_importPublicKey (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='curve25519_importPublicKey' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.RawPublicKey']]"
		[Register ("curve25519_importPublicKey", "(JLcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;", "GetCurve25519_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey Curve25519_importPublicKey (long p0, global::Com.Galvivo.Crypto.Foundation.RawPublicKey p1)
		{
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				// Same reference-only null test as in the private-key import, applied to the
				// RawPublicKey argument.
				__args [1] = new global::Java.Interop.JniArgumentValue ((object) p1 == null ? global::System.IntPtr.Zero : p1.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("curve25519_importPublicKey.(JLcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;", this, __args);
				// The returned public key wrapper takes ownership of the call's local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Caches the delegate for the decapsulation callback. Its marshal delegate takes a long
		/// and two references and returns a reference.
		/// </summary>
		static Delegate GetCurve25519_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_curve25519_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_curve25519_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLL_L) n_Curve25519_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_curve25519_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Handles a Java call that passes a byte array and a private key and receives a new byte
		/// array back.
		/// </summary>
		static IntPtr n_Curve25519_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java array into a managed byte[]. The Java caller still owns its array
			// reference, which is why DoNotTransfer is used.
			var p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.Curve25519_kemDecapsulate (p0, p1, p2);
			// The managed result is copied into a new Java array before the input array is copied
			// back. The returned local reference then belongs to the Java caller.
			var __ret_jni = global::Android.Runtime.JNIEnv.NewArray (__ret);
			// Pushes any changes a managed override made to the input bytes back into the caller's
			// Java array, so both sides see the same contents.
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			return __ret_jni;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='curve25519_kemDecapsulate' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='byte[]'] and parameter[3][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("curve25519_kemDecapsulate", "(J[BLcom/galvivo/crypto/foundation/PrivateKey;)[B", "GetCurve25519_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe byte[] Curve25519_kemDecapsulate (long p0, byte[] p1, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p2)
		{
			// Creates the Java copy of the input bytes before the try block, because the finally
			// block copies it back and deletes it.
			var __p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				// The byte array sits in the second slot here, unlike Curve25519_encrypt where it
				// comes last. Slot order must follow the signature string.
				__args [1] = new global::Java.Interop.JniArgumentValue (__p1);
				__args [2] = new global::Java.Interop.JniArgumentValue ((p2 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("curve25519_kemDecapsulate.(J[BLcom/galvivo/crypto/foundation/PrivateKey;)[B", this, __args);
				// The result becomes a new managed array, and the call's local reference is
				// released through TransferLocalRef.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// When the caller passed a byte[], its contents are refreshed from the Java copy
				// and the temporary reference is freed, on both success and exception.
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (__p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (__p1);
				}
				// Both managed arguments stay reachable until the Java call and the copy-back have
				// finished.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Caches the delegate for the encapsulation callback.
		/// </summary>
		static Delegate GetCurve25519_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_curve25519_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_curve25519_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Curve25519_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_);
			return cb_curve25519_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Resolves the public key, calls the virtual Curve25519_kemEncapsulate, and hands the
		/// result object back to Java as a new local reference.
		/// </summary>
		static IntPtr n_Curve25519_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The result is the KemKemEncapsulateResult class, a single object rather than a byte
			// array.
			global::Com.Galvivo.Crypto.Foundation.KemKemEncapsulateResult __ret = __this.Curve25519_kemEncapsulate (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='curve25519_kemEncapsulate' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey']]"
		[Register ("curve25519_kemEncapsulate", "(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/KemKemEncapsulateResult;", "GetCurve25519_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.KemKemEncapsulateResult Curve25519_kemEncapsulate (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1)
		{
			// Only the public key needs keeping alive; the result comes back as a Java object
			// reference.
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("curve25519_kemEncapsulate.(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/KemKemEncapsulateResult;", this, __args);
				// Wraps the returned reference as a KemKemEncapsulateResult that owns the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KemKemEncapsulateResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Caches the delegate for the encapsulated-key-length callback, which returns an int.
		/// </summary>
		static Delegate GetCurve25519_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_curve25519_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_curve25519_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_Curve25519_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_);
			return cb_curve25519_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Int-returning callbacks pass the virtual method's value straight back to Java with no
		/// handle conversion.
		/// </summary>
		static int n_Curve25519_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Curve25519_kemEncapsulatedKeyLen (p0, p1);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='curve25519_kemEncapsulatedKeyLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey']]"
		[Register ("curve25519_kemEncapsulatedKeyLen", "(JLcom/galvivo/crypto/foundation/PublicKey;)I", "GetCurve25519_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe int Curve25519_kemEncapsulatedKeyLen (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1)
		{
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// InvokeVirtualInt32Method is used because the signature ends in I, so the Java
				// int comes back unboxed.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("curve25519_kemEncapsulatedKeyLen.(JLcom/galvivo/crypto/foundation/PublicKey;)I", this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Caches the delegate for the shared-key-length callback.
		/// </summary>
		static Delegate GetCurve25519_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_Handler ()
		{
			if (cb_curve25519_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_ == null)
				cb_curve25519_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_Curve25519_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_);
			return cb_curve25519_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_;
		}

		/// <summary>
		/// Resolves the key as the general IKey interface, so any kind of key can be passed to the
		/// length query.
		/// </summary>
		static int n_Curve25519_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Curve25519_kemSharedKeyLen (p0, p1);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='curve25519_kemSharedKeyLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Key']]"
		[Register ("curve25519_kemSharedKeyLen", "(JLcom/galvivo/crypto/foundation/Key;)I", "GetCurve25519_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_Handler")]
		public virtual unsafe int Curve25519_kemSharedKeyLen (long p0, global::Com.Galvivo.Crypto.Foundation.IKey p1)
		{
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Same int-returning call pattern as the other length queries, with the signature
				// string selecting the Key overload.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("curve25519_kemSharedKeyLen.(JLcom/galvivo/crypto/foundation/Key;)I", this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Caches the delegate for Curve25519_new. Its marshal delegate takes only the JNI
		/// environment and receiver and returns a long.
		/// </summary>
		static Delegate GetCurve25519_newHandler ()
		{
			if (cb_curve25519_new == null)
				cb_curve25519_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Curve25519_new);
			return cb_curve25519_new;
		}

		/// <summary>
		/// The receiver is the only handle to resolve. The long result goes back to Java unchanged.
		/// </summary>
		static long n_Curve25519_new (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			long __ret = __this.Curve25519_new ();
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='curve25519_new' and count(parameter)=0]"
		[Register ("curve25519_new", "()J", "GetCurve25519_newHandler")]
		public virtual unsafe long Curve25519_new ()
		{
			// Passing null is allowed because the signature has no parameters, so there is no
			// argument buffer to build.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("curve25519_new.()J", this, null);
			return __rm;
		}

		/// <summary>
		/// Caches the delegate for the setEcies callback. Its marshal delegate takes a long and one
		/// reference and returns nothing.
		/// </summary>
		static Delegate GetCurve25519_setEcies_JLcom_galvivo_crypto_foundation_Ecies_Handler ()
		{
			if (cb_curve25519_setEcies_JLcom_galvivo_crypto_foundation_Ecies_ == null)
				cb_curve25519_setEcies_JLcom_galvivo_crypto_foundation_Ecies_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Curve25519_setEcies_JLcom_galvivo_crypto_foundation_Ecies_);
			return cb_curve25519_setEcies_JLcom_galvivo_crypto_foundation_Ecies_;
		}
	}
}
