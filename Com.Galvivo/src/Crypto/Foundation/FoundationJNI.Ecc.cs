/*
 * Binds the Java class's ecc_* instance methods to managed code in both directions over JNI. Each
 * public virtual method packs its long and object arguments into a stack-allocated
 * JniArgumentValue array. It then calls the Java method named by its name-plus-signature id
 * through _members, and turns the result into a managed object, array or primitive. Each
 * Get...Handler builds and caches a delegate around the matching static n_ method, and the
 * Register attribute names that handler so the runtime can hook it up. When Java calls one of
 * these methods on an object with a managed peer, the n_ method resolves the managed instance and
 * arguments from the raw handles and calls the virtual method, so a managed override runs. The
 * long passed first to every method except Ecc_new is carried unchanged both ways, and Ecc_new is
 * the only method that returns one.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Galvivo.Crypto.Foundation
{
	public partial class FoundationJNI : global::Java.Lang.Object {
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate the runtime registers for ecc_exportPublicKey. It is built on first
		/// request and kept in the static field, so later requests reuse it instead of wrapping
		/// n_Ecc_exportPublicKey again. The _JniMarshal_PPJL_L cast must match the n_ method's
		/// parameter list: two pointers, a long, an object handle, and an object handle returned.
		/// </summary>
		static Delegate GetEcc_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_ecc_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_ecc_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Ecc_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_);
			return cb_ecc_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Runs when Java invokes ecc_exportPublicKey on an object whose peer is this managed
		/// class. jnienv and native__this identify the JNI environment and the Java object, and p0
		/// and native_p1 are the Java arguments in signature order.
		/// </summary>
		static IntPtr n_Ecc_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			// DoNotTransfer resolves the managed instance without taking ownership of the
			// reference, which stays with the JNI caller, so nothing here may delete it.
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The key handle is resolved the same way, as an IPublicKey, so a managed override
			// receives a managed key rather than a raw pointer.
			global::Com.Galvivo.Crypto.Foundation.IPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// JNI can only carry a handle back, so the managed result is turned into a new local
			// reference that the Java caller then owns.
			return JNIEnv.ToLocalJniHandle (__this.Ecc_exportPublicKey (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Same cached-delegate pattern, for ecc_generateEphemeralKey; the shape is again long plus
		/// one object in, one object out.
		/// </summary>
		static Delegate GetEcc_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_Handler ()
		{
			if (cb_ecc_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_ == null)
				cb_ecc_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Ecc_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_);
			return cb_ecc_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_;
		}

		/// <summary>
		/// Java-to-managed entry for ecc_generateEphemeralKey; the Java argument here is a Key and
		/// the result is a private key handed back as a local reference.
		/// </summary>
		static IntPtr n_Ecc_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Ecc_generateEphemeralKey (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for ecc_generateKey, whose object argument is an AlgId rather than a
		/// key.
		/// </summary>
		static Delegate GetEcc_generateKey_JLcom_galvivo_crypto_foundation_AlgId_Handler ()
		{
			if (cb_ecc_generateKey_JLcom_galvivo_crypto_foundation_AlgId_ == null)
				cb_ecc_generateKey_JLcom_galvivo_crypto_foundation_AlgId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Ecc_generateKey_JLcom_galvivo_crypto_foundation_AlgId_);
			return cb_ecc_generateKey_JLcom_galvivo_crypto_foundation_AlgId_;
		}

		static IntPtr n_Ecc_generateKey_JLcom_galvivo_crypto_foundation_AlgId_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// AlgId is resolved as a concrete class, not an interface, matching the parameter type
			// of Ecc_generateKey.
			global::Com.Galvivo.Crypto.Foundation.AlgId p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Ecc_generateKey (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for ecc_importPrivateKey; the raw key object goes in and a private key
		/// comes out.
		/// </summary>
		static Delegate GetEcc_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
		{
			if (cb_ecc_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
				cb_ecc_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Ecc_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_);
			return cb_ecc_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
		}

		static IntPtr n_Ecc_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Ecc_importPrivateKey (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for ecc_importPublicKey, the public-key counterpart of the import above.
		/// </summary>
		static Delegate GetEcc_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
		{
			if (cb_ecc_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ == null)
				cb_ecc_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Ecc_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_);
			return cb_ecc_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
		}

		static IntPtr n_Ecc_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Ecc_importPublicKey (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Uses _JniMarshal_PPJLL_L because ecc_kemDecapsulate takes two object handles after the
		/// long: the byte array and the private key.
		/// </summary>
		static Delegate GetEcc_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_ecc_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_ecc_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLL_L) n_Ecc_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_ecc_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Java-to-managed entry for ecc_kemDecapsulate. Unlike the object-only callbacks, it has
		/// to move byte data across the boundary in both directions.
		/// </summary>
		static IntPtr n_Ecc_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java byte array is copied into a new managed array, so the managed method works
			// on a copy rather than on the Java array's memory.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The managed result is copied into a fresh Java array, whose handle is what the
			// caller receives.
			var __ret = JNIEnv.NewArray (__this.Ecc_kemDecapsulate (p0, p1, p2));
			// Any in-place change the managed method made to p1 is written back into the caller's
			// Java array so it survives the round trip; without an array there is nothing to copy.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for ecc_kemEncapsulate, which takes a public key and returns a single
		/// result object.
		/// </summary>
		static Delegate GetEcc_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_ecc_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_ecc_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Ecc_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_);
			return cb_ecc_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_;
		}

		static IntPtr n_Ecc_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Ecc_kemEncapsulate (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// _JniMarshal_PPJL_I differs from the object-returning handlers only in its int return,
		/// matching the int-returning n_ method below.
		/// </summary>
		static Delegate GetEcc_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_ecc_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_ecc_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_Ecc_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_);
			return cb_ecc_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// The int from the managed method goes straight back to Java; there is no handle to
		/// create.
		/// </summary>
		static int n_Ecc_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.Ecc_kemEncapsulatedKeyLen (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for ecc_kemSharedKeyLen; it takes any Key rather than specifically a
		/// public or private key.
		/// </summary>
		static Delegate GetEcc_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_Handler ()
		{
			if (cb_ecc_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_ == null)
				cb_ecc_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_Ecc_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_);
			return cb_ecc_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_;
		}

		static int n_Ecc_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.Ecc_kemSharedKeyLen (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// _JniMarshal_PP_J has no parameters beyond the environment and object pointers, and
		/// returns a long.
		/// </summary>
		static Delegate GetEcc_newHandler ()
		{
			if (cb_ecc_new == null)
				cb_ecc_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Ecc_new);
			return cb_ecc_new;
		}

		/// <summary>
		/// Nothing to resolve except the instance, and the long from Ecc_new is returned to Java
		/// unchanged.
		/// </summary>
		static long n_Ecc_new (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Ecc_new ();
		}
#pragma warning restore 0169

		/// <summary>
		/// The _V suffix marks a void-returning shape; ecc_setEcies passes the long and an Ecies
		/// object.
		/// </summary>
		static Delegate GetEcc_setEcies_JLcom_galvivo_crypto_foundation_Ecies_Handler ()
		{
			if (cb_ecc_setEcies_JLcom_galvivo_crypto_foundation_Ecies_ == null)
				cb_ecc_setEcies_JLcom_galvivo_crypto_foundation_Ecies_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Ecc_setEcies_JLcom_galvivo_crypto_foundation_Ecies_);
			return cb_ecc_setEcies_JLcom_galvivo_crypto_foundation_Ecies_;
		}

		/// <summary>
		/// Void callback, so the managed call's effect is the only outcome and nothing is converted
		/// back.
		/// </summary>
		static void n_Ecc_setEcies_JLcom_galvivo_crypto_foundation_Ecies_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.Ecies p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecies> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Ecc_setEcies (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for ecc_setRandom, the same void long-plus-object shape as ecc_setEcies.
		/// </summary>
		static Delegate GetEcc_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_ecc_setRandom_JLcom_galvivo_crypto_foundation_Random_ == null)
				cb_ecc_setRandom_JLcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Ecc_setRandom_JLcom_galvivo_crypto_foundation_Random_);
			return cb_ecc_setRandom_JLcom_galvivo_crypto_foundation_Random_;
		}

		static void n_Ecc_setRandom_JLcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IRandom p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Ecc_setRandom (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Shape with a long and no object argument, returning void.
		/// </summary>
		static Delegate GetEcc_setupDefaults_JHandler ()
		{
			if (cb_ecc_setupDefaults_J == null)
				cb_ecc_setupDefaults_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Ecc_setupDefaults_J);
			return cb_ecc_setupDefaults_J;
		}

		/// <summary>
		/// Only the long is forwarded; there is no object argument to resolve.
		/// </summary>
		static void n_Ecc_setupDefaults_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Ecc_setupDefaults (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's ecc_exportPrivateKey on this object. The Register attribute ties the Java
		/// name and JNI signature to the handler the runtime uses when the method is overridden.
		/// </summary>
		[Register ("ecc_exportPrivateKey", "(JLcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;", "GetEcc_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.RawPrivateKey Ecc_exportPrivateKey (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1)
		{
			// __id is the Java method name joined to its JNI signature. J is the long, each L...;
			// entry is an object type, and the part after the closing parenthesis is the return
			// type.
			const string __id = "ecc_exportPrivateKey.(JLcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;";
			try {
				// One slot per Java parameter, in signature order. stackalloc keeps the array on
				// the stack for the duration of the call, which is why the method is marked
				// unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null key is sent as a zero handle; otherwise the peer's JNI handle is passed.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Uses virtual invocation so that, on the Java side, an override of
				// ecc_exportPrivateKey in a subclass is the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives the returned local reference to the wrapper lookup, which
				// takes ownership of it so it is not left behind in the local reference table.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p1 reachable until the Java call has returned, so the collector cannot
				// finalize its peer and release the handle while Java is still using it.
				GC.KeepAlive (p1);
			}
		}

		[Register ("ecc_exportPublicKey", "(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;", "GetEcc_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.RawPublicKey Ecc_exportPublicKey (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1)
		{
			// Same steps as Ecc_exportPrivateKey with a public key in and its raw form out.
			const string __id = "ecc_exportPublicKey.(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		[Register ("ecc_generateEphemeralKey", "(JLcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetEcc_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_Handler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IPrivateKey Ecc_generateEphemeralKey (long p0, global::Com.Galvivo.Crypto.Foundation.IKey p1)
		{
			// The signature returns a Java PrivateKey, which is wrapped below as the IPrivateKey
			// interface.
			const string __id = "ecc_generateEphemeralKey.(JLcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		[Register ("ecc_generateKey", "(JLcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetEcc_generateKey_JLcom_galvivo_crypto_foundation_AlgId_Handler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IPrivateKey Ecc_generateKey (long p0, global::Com.Galvivo.Crypto.Foundation.AlgId p1)
		{
			// AlgId is the only object argument; its handle goes in the second slot like the key
			// handles in the other methods.
			const string __id = "ecc_generateKey.(JLcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		[Register ("ecc_importPrivateKey", "(JLcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetEcc_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IPrivateKey Ecc_importPrivateKey (long p0, global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p1)
		{
			// Reverses the export methods: a RawPrivateKey goes in and an IPrivateKey comes out.
			const string __id = "ecc_importPrivateKey.(JLcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		[Register ("ecc_importPublicKey", "(JLcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;", "GetEcc_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IPublicKey Ecc_importPublicKey (long p0, global::Com.Galvivo.Crypto.Foundation.RawPublicKey p1)
		{
			// The public-key counterpart of Ecc_importPrivateKey.
			const string __id = "ecc_importPublicKey.(JLcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The only method here that passes a byte array, so it has to manage a Java array's
		/// lifetime and copy data back after the call.
		/// </summary>
		[Register ("ecc_kemDecapsulate", "(J[BLcom/galvivo/crypto/foundation/PrivateKey;)[B", "GetEcc_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public unsafe virtual byte[] Ecc_kemDecapsulate (long p0, byte[] p1, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p2)
		{
			const string __id = "ecc_kemDecapsulate.(J[BLcom/galvivo/crypto/foundation/PrivateKey;)[B";
			// The managed bytes are copied into a new Java array before the call. It is created
			// outside the try so the finally block can still reach it to copy back and delete it.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The private key takes the third slot, after the long and the array handle.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java array is copied into a new managed byte[], and
				// TransferLocalRef releases its local reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Runs even if the Java call throws. Changes Java made to the argument array are
				// copied back into p1, then the local reference created above is deleted so
				// repeated calls do not fill the local reference table.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p1);
				// Both object arguments are kept alive until the call has returned.
				GC.KeepAlive (p2);
			}
		}

		[Register ("ecc_kemEncapsulate", "(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/KemKemEncapsulateResult;", "GetEcc_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.KemKemEncapsulateResult Ecc_kemEncapsulate (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1)
		{
			// The return type is a KemKemEncapsulateResult object, wrapped below from the returned
			// handle.
			const string __id = "ecc_kemEncapsulate.(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/KemKemEncapsulateResult;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KemKemEncapsulateResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		[Register ("ecc_kemEncapsulatedKeyLen", "(JLcom/galvivo/crypto/foundation/PublicKey;)I", "GetEcc_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public unsafe virtual int Ecc_kemEncapsulatedKeyLen (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1)
		{
			const string __id = "ecc_kemEncapsulatedKeyLen.(JLcom/galvivo/crypto/foundation/PublicKey;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// An int result comes back by value, so there is no handle to wrap or release.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		[Register ("ecc_kemSharedKeyLen", "(JLcom/galvivo/crypto/foundation/Key;)I", "GetEcc_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_Handler")]
		public unsafe virtual int Ecc_kemSharedKeyLen (long p0, global::Com.Galvivo.Crypto.Foundation.IKey p1)
		{
			// Takes the general Key type, so either a public or a private key wrapper can be
			// passed.
			const string __id = "ecc_kemSharedKeyLen.(JLcom/galvivo/crypto/foundation/Key;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		[Register ("ecc_new", "()J", "GetEcc_newHandler")]
		public unsafe virtual long Ecc_new ()
		{
			// ()J means no parameters and a long result.
			const string __id = "ecc_new.()J";
			// With no arguments, null is passed in place of an argument array.
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
		}

		[Register ("ecc_setEcies", "(JLcom/galvivo/crypto/foundation/Ecies;)V", "GetEcc_setEcies_JLcom_galvivo_crypto_foundation_Ecies_Handler")]
		public unsafe virtual void Ecc_setEcies (long p0, global::Com.Galvivo.Crypto.Foundation.Ecies p1)
		{
			// V marks a void return, so the call below has no result to convert.
			const string __id = "ecc_setEcies.(JLcom/galvivo/crypto/foundation/Ecies;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Invoked only for its effect on the Java object; nothing is returned.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		[Register ("ecc_setRandom", "(JLcom/galvivo/crypto/foundation/Random;)V", "GetEcc_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler")]
		public unsafe virtual void Ecc_setRandom (long p0, global::Com.Galvivo.Crypto.Foundation.IRandom p1)
		{
			// Same void long-plus-object pattern as Ecc_setEcies, with an IRandom handle.
			const string __id = "ecc_setRandom.(JLcom/galvivo/crypto/foundation/Random;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		[Register ("ecc_setupDefaults", "(J)V", "GetEcc_setupDefaults_JHandler")]
		public unsafe virtual void Ecc_setupDefaults (long p0)
		{
			// The only argument is the long, so this method has no object handles.
			const string __id = "ecc_setupDefaults.(J)V";
			// No try/finally or KeepAlive is needed because a primitive long holds no reference
			// that could be collected during the call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}
}
