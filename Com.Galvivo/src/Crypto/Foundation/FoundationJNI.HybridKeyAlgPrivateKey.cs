/*
 * Binds a set of Java methods on the foundation JNI class to C#: hybrid key algorithm setup,
 * signing, signature length and verification, and hybrid private key queries, creation and
 * closing. A Java method is reached from C# through a public virtual method that packs its
 * arguments into a stack array of JNI values and calls the Java method by name and JNI signature.
 * Java reaches C# through a static n_ callback, handed out as a cached delegate by a Get...Handler
 * connector. The callback finds the managed peer, unwraps the arguments and calls the virtual
 * method, so a managed override runs. Object arguments cross as raw handles and are kept alive
 * until the call returns; byte arrays are copied across and their contents copied back afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']"
	public partial class FoundationJNI : global::Java.Lang.Object {
		/// <summary>
		/// Java-to-managed entry for hybridKeyAlg_setCipher. It receives the JNI environment, the
		/// Java object and the raw arguments, and forwards them to the virtual method below, so a
		/// managed override is the code that runs.
		/// </summary>
		private static void n_HybridKeyAlg_setCipher_JLcom_galvivo_crypto_foundation_CipherAuth_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			// DoNotTransfer because the handle is a local reference owned by the Java caller's
			// frame. The lookup finds or wraps the managed peer for that Java object without
			// taking over the reference.
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The cipher handle is wrapped as an ICipherAuth the same way. The trailing ! only
			// silences nullability analysis, so a null Java argument still arrives here as null.
			global::Com.Galvivo.Crypto.Foundation.ICipherAuth p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipherAuth> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.HybridKeyAlg_setCipher (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='hybridKeyAlg_setCipher' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.CipherAuth']]"
		[Register ("hybridKeyAlg_setCipher", "(JLcom/galvivo/crypto/foundation/CipherAuth;)V", "GetHybridKeyAlg_setCipher_JLcom_galvivo_crypto_foundation_CipherAuth_Handler")]
		public virtual unsafe void HybridKeyAlg_setCipher (long p0, global::Com.Galvivo.Crypto.Foundation.ICipherAuth? p1)
		{
			// The try/finally keeps the argument reachable until the Java method has returned,
			// even if it throws.
			try {
				// One slot per Java parameter, in signature order: slot 0 is the long (J) and slot
				// 1 the CipherAuth reference. Stack allocation avoids a heap array on every call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null argument becomes IntPtr.Zero, which Java receives as null. The cast to
				// Java.Lang.Object requires the ICipherAuth implementation to be a Java peer; a
				// plain managed class implementing the interface throws InvalidCastException here.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The string is the Java method name and its JNI signature joined by a dot.
				// _members resolves the method ID from it, caches it and makes a virtual call, so
				// a Java subclass override is honoured. The signature must match the Java
				// declaration exactly or the lookup fails at run time.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("hybridKeyAlg_setCipher.(JLcom/galvivo/crypto/foundation/CipherAuth;)V", this, __args);
			} finally {
				// Only the raw handle went into the argument slot. Without this, the managed peer
				// could be collected and its handle released while Java is still using it.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Register attribute of HybridKeyAlg_setHash. It is looked up by
		/// that exact name when native methods are registered, so renaming one without the other
		/// breaks the Java-to-managed path.
		/// </summary>
		static Delegate GetHybridKeyAlg_setHash_JLcom_galvivo_crypto_foundation_Hash_Handler ()
		{
			// Builds the delegate on first use and caches it in a static field. The delegate stays
			// referenced and is not collected while native code holds a pointer to it.
			// CreateDelegate wraps the callback so managed exceptions go through the runtime's
			// handling rather than unwinding into Java.
			if (cb_hybridKeyAlg_setHash_JLcom_galvivo_crypto_foundation_Hash_ == null)
				cb_hybridKeyAlg_setHash_JLcom_galvivo_crypto_foundation_Hash_ = Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr>) n_HybridKeyAlg_setHash_JLcom_galvivo_crypto_foundation_Hash_);
			return cb_hybridKeyAlg_setHash_JLcom_galvivo_crypto_foundation_Hash_;
		}

		/// <summary>
		/// Parameter list matches the Action&lt;IntPtr, IntPtr, long, IntPtr&gt; cast above: JNI
		/// environment, Java this, the long, and the Hash handle.
		/// </summary>
		private static void n_HybridKeyAlg_setHash_JLcom_galvivo_crypto_foundation_Hash_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IHash p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IHash> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Dispatches virtually, so a subclass override of HybridKeyAlg_setHash receives the
			// call.
			__this.HybridKeyAlg_setHash (p0, p1);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='hybridKeyAlg_setHash' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Hash']]"
		[Register ("hybridKeyAlg_setHash", "(JLcom/galvivo/crypto/foundation/Hash;)V", "GetHybridKeyAlg_setHash_JLcom_galvivo_crypto_foundation_Hash_Handler")]
		public virtual unsafe void HybridKeyAlg_setHash (long p0, global::Com.Galvivo.Crypto.Foundation.IHash? p1)
		{
			try {
				// Same layout as HybridKeyAlg_setCipher, with an IHash handle in slot 1.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("hybridKeyAlg_setHash.(JLcom/galvivo/crypto/foundation/Hash;)V", this, __args);
			} finally {
				// Keeps the hash peer alive until the Java call has finished with its handle.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		static Delegate GetHybridKeyAlg_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler ()
		{
			// Same lazy caching as the other connectors, here for the Random setter.
			if (cb_hybridKeyAlg_setRandom_JLcom_galvivo_crypto_foundation_Random_ == null)
				cb_hybridKeyAlg_setRandom_JLcom_galvivo_crypto_foundation_Random_ = Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr>) n_HybridKeyAlg_setRandom_JLcom_galvivo_crypto_foundation_Random_);
			return cb_hybridKeyAlg_setRandom_JLcom_galvivo_crypto_foundation_Random_;
		}

		private static void n_HybridKeyAlg_setRandom_JLcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The Random handle is wrapped as IRandom; a null handle gives null.
			global::Com.Galvivo.Crypto.Foundation.IRandom p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.HybridKeyAlg_setRandom (p0, p1);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='hybridKeyAlg_setRandom' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("hybridKeyAlg_setRandom", "(JLcom/galvivo/crypto/foundation/Random;)V", "GetHybridKeyAlg_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe void HybridKeyAlg_setRandom (long p0, global::Com.Galvivo.Crypto.Foundation.IRandom? p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// As with the other setters, a null IRandom is sent as a Java null, and a non-null
				// one must be a Java peer for the cast to succeed.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("hybridKeyAlg_setRandom.(JLcom/galvivo/crypto/foundation/Random;)V", this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setupDefaults. Its delegate type has no object parameter because the
		/// signature (J)V takes only a long.
		/// </summary>
		static Delegate GetHybridKeyAlg_setupDefaults_JHandler ()
		{
			if (cb_hybridKeyAlg_setupDefaults_J == null)
				cb_hybridKeyAlg_setupDefaults_J = Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_HybridKeyAlg_setupDefaults_J);
			return cb_hybridKeyAlg_setupDefaults_J;
		}

		/// <summary>
		/// Takes only the long after env and this; there is nothing to unwrap beyond the peer
		/// lookup.
		/// </summary>
		private static void n_HybridKeyAlg_setupDefaults_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.HybridKeyAlg_setupDefaults (p0);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='hybridKeyAlg_setupDefaults' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("hybridKeyAlg_setupDefaults", "(J)V", "GetHybridKeyAlg_setupDefaults_JHandler")]
		public virtual unsafe void HybridKeyAlg_setupDefaults (long p0)
		{
			// (J)V means one long parameter and a void return. The id is kept in a constant but is
			// resolved the same way as the inline strings above.
			const string __id = "hybridKeyAlg_setupDefaults.(J)V";
			try {
				// With no object arguments, nothing needs keeping alive, so the finally block has
				// no work.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for signHash. It uses a Func because the method returns a value; the last
		/// IntPtr in the type list is the returned Java byte[] handle.
		/// </summary>
		static Delegate GetHybridKeyAlg_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler ()
		{
			if (cb_hybridKeyAlg_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB == null)
				cb_hybridKeyAlg_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr, IntPtr, IntPtr, IntPtr>) n_HybridKeyAlg_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB);
			return cb_hybridKeyAlg_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
		}

		/// <summary>
		/// Java-to-managed path for signing. The IntPtr it returns is a local reference to a new
		/// Java byte[] holding the override's result.
		/// </summary>
		private static IntPtr n_HybridKeyAlg_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// AlgId is a class, not an interface, so it is wrapped as AlgId directly.
			global::Com.Galvivo.Crypto.Foundation.AlgId p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java byte[] into a new managed array. The override works on this copy,
			// not on Java's memory.
			byte[] p3 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			// NewArray builds a new Java byte[] from the managed result and returns its local
			// reference, which the Java caller then owns. The result array is created before the
			// input is copied back.
			IntPtr __ret = JNIEnv.NewArray (__this.HybridKeyAlg_signHash (p0, p1, p2, p3));
			// Writes the managed copy back into the Java array, so any in-place change the
			// override made to the input reaches Java. For example, if the override zeroes p3, the
			// caller's Java byte[] is zeroed too. Skipped when the Java argument was null.
			if (p3 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='hybridKeyAlg_signHash' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[3][@type='com.galvivo.crypto.foundation.AlgId'] and parameter[4][@type='byte[]']]"
		[Register ("hybridKeyAlg_signHash", "(JLcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/AlgId;[B)[B", "GetHybridKeyAlg_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler")]
		public virtual unsafe byte[] HybridKeyAlg_signHash (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1, global::Com.Galvivo.Crypto.Foundation.AlgId? p2, byte[]? p3)
		{
			// Copies the managed input into a Java byte[] before the call. Its local reference is
			// released in the finally block.
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			try {
				// Four slots in signature order: long, PrivateKey handle, AlgId handle, byte[]
				// handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (native_p3);
				// InvokeVirtualObjectMethod because the return type [B is an object in JNI terms;
				// the result arrives as a local reference.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("hybridKeyAlg_signHash.(JLcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/AlgId;[B)[B", this, __args);
				// TransferLocalRef gives the result reference to GetArray, which copies the Java
				// bytes into a new managed array and releases the reference. A null Java result
				// yields null.
				return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Copies the Java array back into p3, so changes Java made to the input buffer
				// reach the caller, then deletes the local reference. Because this sits in
				// finally, it runs even when the Java method throws. The p3 != null guard skips it
				// when there was no input to copy into.
				if (p3 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				// The three keep-alives cover every managed object whose handle was passed only as
				// a raw pointer.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for signatureLen. The final int in the Func type is the JNI jint result.
		/// </summary>
		static Delegate GetHybridKeyAlg_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_hybridKeyAlg_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_hybridKeyAlg_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_ = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr, int>) n_HybridKeyAlg_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_hybridKeyAlg_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Unwraps the private key and returns the override's int to Java unchanged.
		/// </summary>
		private static int n_HybridKeyAlg_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.HybridKeyAlg_signatureLen (p0, p1);
			return __ret;
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='hybridKeyAlg_signatureLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("hybridKeyAlg_signatureLen", "(JLcom/galvivo/crypto/foundation/PrivateKey;)I", "GetHybridKeyAlg_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe int HybridKeyAlg_signatureLen (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("hybridKeyAlg_signatureLen.(JLcom/galvivo/crypto/foundation/PrivateKey;)I", this, __args);
				return __rm;
			} finally {
				// Keeps the private key peer alive until the call completes.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for verifyHash. The Func carries env, this, the long, four handles (key,
		/// AlgId, two byte arrays) and a bool result.
		/// </summary>
		static Delegate GetHybridKeyAlg_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayBHandler ()
		{
			if (cb_hybridKeyAlg_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB == null)
				cb_hybridKeyAlg_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_HybridKeyAlg_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB);
			return cb_hybridKeyAlg_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB;
		}

		/// <summary>
		/// Java-to-managed path for verification. It mirrors the signHash callback but takes two
		/// byte arrays and returns a bool.
		/// </summary>
		private static bool n_HybridKeyAlg_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.AlgId p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Each Java byte[] is copied into its own managed array, in parameter order p3 then
			// p4.
			byte[] p3 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p4 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p4, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.HybridKeyAlg_verifyHash (p0, p1, p2, p3, p4);
			// Each array is copied back independently, so changes the override makes to either
			// input become visible in the matching Java array. A null array on either side is
			// skipped on its own.
			if (p3 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
			if (p4 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='hybridKeyAlg_verifyHash' and count(parameter)=5 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[3][@type='com.galvivo.crypto.foundation.AlgId'] and parameter[4][@type='byte[]'] and parameter[5][@type='byte[]']]"
		[Register ("hybridKeyAlg_verifyHash", "(JLcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/AlgId;[B[B)Z", "GetHybridKeyAlg_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayBHandler")]
		public virtual unsafe bool HybridKeyAlg_verifyHash (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1, global::Com.Galvivo.Crypto.Foundation.AlgId? p2, byte[]? p3, byte[]? p4)
		{
			// Each managed input gets its own Java byte[] copy. Slots 3 and 4 carry them in
			// parameter order.
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				// Z in the signature means a Java boolean, hence InvokeVirtualBooleanMethod.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("hybridKeyAlg_verifyHash.(JLcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/AlgId;[B[B)Z", this, __args);
				return __rm;
			} finally {
				// Same copy-back and release as signHash, done once per array. Each array has its
				// own null guard, so one null input does not stop the other from being handled.
				if (p3 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				if (p4 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
				// All four managed arguments passed by handle are kept alive past the Java call.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
				GC.KeepAlive (p4);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for algId. It takes just the long and returns an object handle.
		/// </summary>
		static Delegate GetHybridPrivateKey_algId_JHandler ()
		{
			if (cb_hybridPrivateKey_algId_J == null)
				cb_hybridPrivateKey_algId_J = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_HybridPrivateKey_algId_J);
			return cb_hybridPrivateKey_algId_J;
		}

		/// <summary>
		/// Java-to-managed path returning an AlgId to Java.
		/// </summary>
		private static IntPtr n_HybridPrivateKey_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle creates a new local reference to the AlgId's Java object for the
			// caller, so the managed peer keeps its own reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.HybridPrivateKey_algId (p0));
			return __ret;
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='hybridPrivateKey_algId' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("hybridPrivateKey_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetHybridPrivateKey_algId_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId? HybridPrivateKey_algId (long p0)
		{
			// (J)Lcom/galvivo/crypto/foundation/AlgId; means a long in and an AlgId object out.
			const string __id = "hybridPrivateKey_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef: the returned local reference is handed to GetObject. If a
				// managed peer for that Java object already exists it is returned and the
				// reference released; otherwise a new wrapper takes ownership.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for algInfo, which has the same shape as algId.
		/// </summary>
		static Delegate GetHybridPrivateKey_algInfo_JHandler ()
		{
			if (cb_hybridPrivateKey_algInfo_J == null)
				cb_hybridPrivateKey_algInfo_J = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_HybridPrivateKey_algInfo_J);
			return cb_hybridPrivateKey_algInfo_J;
		}

		private static IntPtr n_HybridPrivateKey_algInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The override's IAlgInfo goes back to Java as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.HybridPrivateKey_algInfo (p0));
			return __ret;
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='hybridPrivateKey_algInfo' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("hybridPrivateKey_algInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetHybridPrivateKey_algInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo? HybridPrivateKey_algInfo (long p0)
		{
			const string __id = "hybridPrivateKey_algInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wrapped as the IAlgInfo interface. When no managed peer exists yet, the runtime
				// creates an interface invoker around the handle.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for bitlen: a long in and an int out.
		/// </summary>
		static Delegate GetHybridPrivateKey_bitlen_JHandler ()
		{
			if (cb_hybridPrivateKey_bitlen_J == null)
				cb_hybridPrivateKey_bitlen_J = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int>) n_HybridPrivateKey_bitlen_J);
			return cb_hybridPrivateKey_bitlen_J;
		}

		private static int n_HybridPrivateKey_bitlen_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The override's int is returned to Java unchanged.
			int __ret = __this.HybridPrivateKey_bitlen (p0);
			return __ret;
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='hybridPrivateKey_bitlen' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("hybridPrivateKey_bitlen", "(J)I", "GetHybridPrivateKey_bitlen_JHandler")]
		public virtual unsafe int HybridPrivateKey_bitlen (long p0)
		{
			const string __id = "hybridPrivateKey_bitlen.(J)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for close, a void method taking only the long.
		/// </summary>
		static Delegate GetHybridPrivateKey_close_JHandler ()
		{
			if (cb_hybridPrivateKey_close_J == null)
				cb_hybridPrivateKey_close_J = Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_HybridPrivateKey_close_J);
			return cb_hybridPrivateKey_close_J;
		}

		private static void n_HybridPrivateKey_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A managed override of HybridPrivateKey_close runs here when Java calls close on a
			// managed subclass.
			__this.HybridPrivateKey_close (p0);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='hybridPrivateKey_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("hybridPrivateKey_close", "(J)V", "GetHybridPrivateKey_close_JHandler")]
		public virtual unsafe void HybridPrivateKey_close (long p0)
		{
			const string __id = "hybridPrivateKey_close.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// This wrapper does no managed cleanup of its own; any release happens in the Java
				// method.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetHybridPrivateKey_extractPublicKey_JHandler ()
		{
			// Connector for extractPublicKey, which returns an object handle.
			if (cb_hybridPrivateKey_extractPublicKey_J == null)
				cb_hybridPrivateKey_extractPublicKey_J = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_HybridPrivateKey_extractPublicKey_J);
			return cb_hybridPrivateKey_extractPublicKey_J;
		}

		private static IntPtr n_HybridPrivateKey_extractPublicKey_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The override's public key goes back to Java as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.HybridPrivateKey_extractPublicKey (p0));
			return __ret;
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='hybridPrivateKey_extractPublicKey' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("hybridPrivateKey_extractPublicKey", "(J)Lcom/galvivo/crypto/foundation/PublicKey;", "GetHybridPrivateKey_extractPublicKey_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey? HybridPrivateKey_extractPublicKey (long p0)
		{
			const string __id = "hybridPrivateKey_extractPublicKey.(J)Lcom/galvivo/crypto/foundation/PublicKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is wrapped as IPublicKey, taking ownership of the returned local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetHybridPrivateKey_firstKey_JHandler ()
		{
			// Connector for firstKey. It has the same delegate shape as the other long-to-object
			// getters.
			if (cb_hybridPrivateKey_firstKey_J == null)
				cb_hybridPrivateKey_firstKey_J = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_HybridPrivateKey_firstKey_J);
			return cb_hybridPrivateKey_firstKey_J;
		}

		private static IntPtr n_HybridPrivateKey_firstKey_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed IPrivateKey result to a local reference for the Java caller.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.HybridPrivateKey_firstKey (p0));
			return __ret;
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='hybridPrivateKey_firstKey' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("hybridPrivateKey_firstKey", "(J)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetHybridPrivateKey_firstKey_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey? HybridPrivateKey_firstKey (long p0)
		{
			const string __id = "hybridPrivateKey_firstKey.(J)Lcom/galvivo/crypto/foundation/PrivateKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned PrivateKey is wrapped as IPrivateKey; a null Java result yields
				// null.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetHybridPrivateKey_isValid_JHandler ()
		{
			// Connector for isValid. The bool at the end of the Func type is the JNI jboolean
			// result.
			if (cb_hybridPrivateKey_isValid_J == null)
				cb_hybridPrivateKey_isValid_J = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, bool>) n_HybridPrivateKey_isValid_J);
			return cb_hybridPrivateKey_isValid_J;
		}

		private static bool n_HybridPrivateKey_isValid_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The override's bool goes straight back to Java.
			bool __ret = __this.HybridPrivateKey_isValid (p0);
			return __ret;
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='hybridPrivateKey_isValid' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("hybridPrivateKey_isValid", "(J)Z", "GetHybridPrivateKey_isValid_JHandler")]
		public virtual unsafe bool HybridPrivateKey_isValid (long p0)
		{
			const string __id = "hybridPrivateKey_isValid.(J)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Z return, so InvokeVirtualBooleanMethod; the value is returned as is.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetHybridPrivateKey_len_JHandler ()
		{
			// Connector for len: a long in and an int out.
			if (cb_hybridPrivateKey_len_J == null)
				cb_hybridPrivateKey_len_J = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int>) n_HybridPrivateKey_len_J);
			return cb_hybridPrivateKey_len_J;
		}

		private static int n_HybridPrivateKey_len_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.HybridPrivateKey_len (p0);
			return __ret;
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='hybridPrivateKey_len' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("hybridPrivateKey_len", "(J)I", "GetHybridPrivateKey_len_JHandler")]
		public virtual unsafe int HybridPrivateKey_len (long p0)
		{
			const string __id = "hybridPrivateKey_len.(J)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The int from Java is returned without adjustment.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for new. Func&lt;IntPtr, IntPtr, long&gt; has only env and this as inputs,
		/// since the Java method takes no parameters, and a long result.
		/// </summary>
		static Delegate GetHybridPrivateKey_newHandler ()
		{
			if (cb_hybridPrivateKey_new == null)
				cb_hybridPrivateKey_new = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_HybridPrivateKey_new);
			return cb_hybridPrivateKey_new;
		}

		/// <summary>
		/// Needs no argument unwrapping. The long produced by the override is passed back to Java
		/// unchanged.
		/// </summary>
		private static long n_HybridPrivateKey_new (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			long __ret = __this.HybridPrivateKey_new ();
			return __ret;
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='hybridPrivateKey_new' and count(parameter)=0]"
		[Register ("hybridPrivateKey_new", "()J", "GetHybridPrivateKey_newHandler")]
		public virtual unsafe long HybridPrivateKey_new ()
		{
			const string __id = "hybridPrivateKey_new.()J";
			try {
				// Passes null for the argument pointer because the signature ()J has no
				// parameters. InvokeVirtualInt64Method returns the Java long.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetHybridPrivateKey_secondKey_JHandler ()
		{
			// Connector for secondKey, cached the same way as the others. Its delegate maps a long
			// to an object handle, like firstKey.
			if (cb_hybridPrivateKey_secondKey_J == null)
				cb_hybridPrivateKey_secondKey_J = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_HybridPrivateKey_secondKey_J);
			return cb_hybridPrivateKey_secondKey_J;
		}
#pragma warning restore 0169
	}
}

#pragma warning restore 1591
