/*
 * Wraps Java methods of a crypto foundation class so managed code can call them through JNI, and
 * lets Java calls reach managed overrides. Each operation has three parts. A public virtual method
 * packs its arguments into a stack buffer and calls the Java method by name and signature. A
 * static n_ method receives the call when Java invokes that method on a managed subclass and
 * forwards it to the virtual method. A Get...Handler method creates the n_ delegate once and
 * caches it. The ctrDrbg methods pass around a long that CtrDrbg_new returns, but these wrappers
 * never check it and never enforce an order of calls.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation
{
	public partial class FoundationJNI : global::Java.Lang.Object
	{
		/// <summary>
		/// Entry point for a Java call on a managed subclass instance. It resolves the Java
		/// receiver to its managed peer, runs the virtual method, which may be overridden, and
		/// returns the resulting key to Java as a handle.
		/// </summary>
		static IntPtr n_CompoundPublicKey_signerKey_J(IntPtr jnienv, IntPtr native__this, long p0)
		{
			// DoNotTransfer leaves ownership of the incoming reference with the JNI caller, so the
			// managed peer does not release a reference it never owned.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java needs a raw reference back, so the managed key object becomes a fresh local JNI
			// handle. The JNI frame of this call then owns it.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.CompoundPublicKey_signerKey(p0));
		}

		/// <summary>
		/// Compute signer's key.
		/// </summary>
		[global::Android.Runtime.Register("compoundPublicKey_signerKey", "(J)Lcom/galvivo/crypto/foundation/PublicKey;", "GetCompoundPublicKey_signerKey_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey CompoundPublicKey_signerKey(long p0)
		{
			// One argument slot because the Java signature (J)… takes a single long. A stack
			// buffer needs no cleanup after the call.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
			__args[0] = new global::Java.Interop.JniArgumentValue(p0);
			// The lookup string pairs the Java method name with its JNI signature and must match
			// the Register attribute above. TransferLocalRef gives the returned local reference to
			// the new wrapper, which then releases it.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey>(_members.InstanceMethods.InvokeVirtualObjectMethod("compoundPublicKey_signerKey.(J)Lcom/galvivo/crypto/foundation/PublicKey;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Asked for by the runtime through the third argument of the Register attribute. It builds
		/// the delegate that Java uses to reach n_CtrDrbg_close_J.
		/// </summary>
		static Delegate GetCtrDrbg_close_JHandler()
		{
			// The delegate is built on the first request and reused afterwards. The static field
			// keeps it reachable, so its native entry point stays valid.
			if (cb_ctrDrbg_close_J == null)
				cb_ctrDrbg_close_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_V(n_CtrDrbg_close_J));
			return cb_ctrDrbg_close_J;
		}

		/// <summary>
		/// Java calls this when ctrDrbg_close runs on a managed subclass. The long is passed to the
		/// managed method exactly as received.
		/// </summary>
		static void n_CtrDrbg_close_J(IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CtrDrbg_close(p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ctrDrbg_close' and count(parameter)=1 and parameter[1][@type='long'] and @return='void']"
		[global::Android.Runtime.Register("ctrDrbg_close", "(J)V", "GetCtrDrbg_close_JHandler")]
		public virtual unsafe void CtrDrbg_close(long p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
			__args[0] = new global::Java.Interop.JniArgumentValue(p0);
			// A virtual invocation dispatches on the Java side, so a Java subclass that overrides
			// ctrDrbg_close runs its own version. A void result leaves nothing to convert.
			_members.InstanceMethods.InvokeVirtualVoidMethod("ctrDrbg_close.(J)V", this, __args);
		}

		/// <summary>
		/// Same lazy caching as the close handler. The marshal type PPJ_V means environment and
		/// receiver pointers, then a long, and a void result.
		/// </summary>
		static Delegate GetCtrDrbg_enablePredictionResistance_JHandler()
		{
			if (cb_ctrDrbg_enablePredictionResistance_J == null)
				cb_ctrDrbg_enablePredictionResistance_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_V(n_CtrDrbg_enablePredictionResistance_J));
			return cb_ctrDrbg_enablePredictionResistance_J;
		}

		/// <summary>
		/// Forwards the long unchanged to the managed method, which a subclass may override.
		/// </summary>
		static void n_CtrDrbg_enablePredictionResistance_J(IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CtrDrbg_enablePredictionResistance(p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ctrDrbg_enablePredictionResistance' and count(parameter)=1 and parameter[1][@type='long'] and @return='void']"
		[global::Android.Runtime.Register("ctrDrbg_enablePredictionResistance", "(J)V", "GetCtrDrbg_enablePredictionResistance_JHandler")]
		public virtual unsafe void CtrDrbg_enablePredictionResistance(long p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
			__args[0] = new global::Java.Interop.JniArgumentValue(p0);
			// The long argument goes through unchanged. These wrappers do not check it before the
			// Java method runs.
			_members.InstanceMethods.InvokeVirtualVoidMethod("ctrDrbg_enablePredictionResistance.(J)V", this, __args);
		}

		/// <summary>
		/// The marshal type PP_J takes only the environment and receiver pointers and returns a
		/// long, matching the ()J signature.
		/// </summary>
		static Delegate GetCtrDrbg_newHandler()
		{
			if (cb_ctrDrbg_new == null)
				cb_ctrDrbg_new = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_J(n_CtrDrbg_new));
			return cb_ctrDrbg_new;
		}

		static long n_CtrDrbg_new(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The long from the managed method goes straight back to Java, with no wrapping or
			// handle conversion.
			return __this.CtrDrbg_new();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ctrDrbg_new' and count(parameter)=0 and @return='long']"
		[global::Android.Runtime.Register("ctrDrbg_new", "()J", "GetCtrDrbg_newHandler")]
		public virtual unsafe long CtrDrbg_new()
		{
			// The Java method takes no parameters, so a null argument pointer is passed and no
			// stack buffer is needed. Its long result is the value the other CtrDrbg methods take
			// as their first argument.
			return _members.InstanceMethods.InvokeVirtualInt64Method("ctrDrbg_new.()J", this, null);
		}

		static Delegate GetCtrDrbg_random_JIHandler()
		{
			if (cb_ctrDrbg_random_JI == null)
				cb_ctrDrbg_random_JI = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJI_L(n_CtrDrbg_random_JI));
			return cb_ctrDrbg_random_JI;
		}

		static IntPtr n_CtrDrbg_random_JI(IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed byte[] is copied into a new Java byte array, and its local handle is
			// returned to the Java caller.
			return global::Android.Runtime.JNIEnv.NewArray(__this.CtrDrbg_random(p0, p1));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ctrDrbg_random' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int'] and @return='byte[]']"
		[global::Android.Runtime.Register("ctrDrbg_random", "(JI)[B", "GetCtrDrbg_random_JIHandler")]
		public virtual unsafe byte[] CtrDrbg_random(long p0, int p1)
		{
			// Two slots filled in signature order (JI): the long in slot 0 and the int in slot 1.
			// Swapping them would send the values to the wrong Java parameters.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
			__args[0] = new global::Java.Interop.JniArgumentValue(p0);
			__args[1] = new global::Java.Interop.JniArgumentValue(p1);
			// GetArray copies the Java byte array into a new managed byte[]. TransferLocalRef then
			// releases the local reference, so the caller owns only the managed copy.
			return (byte[])global::Android.Runtime.JNIEnv.GetArray(_members.InstanceMethods.InvokeVirtualObjectMethod("ctrDrbg_random.(JI)[B", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
		}

		/// <summary>
		/// Cached delegate for ctrDrbg_reseed, built the same way as the other single-long void
		/// handlers.
		/// </summary>
		static Delegate GetCtrDrbg_reseed_JHandler()
		{
			if (cb_ctrDrbg_reseed_J == null)
				cb_ctrDrbg_reseed_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_V(n_CtrDrbg_reseed_J));
			return cb_ctrDrbg_reseed_J;
		}

		static void n_CtrDrbg_reseed_J(IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CtrDrbg_reseed(p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ctrDrbg_reseed' and count(parameter)=1 and parameter[1][@type='long'] and @return='void']"
		[global::Android.Runtime.Register("ctrDrbg_reseed", "(J)V", "GetCtrDrbg_reseed_JHandler")]
		public virtual unsafe void CtrDrbg_reseed(long p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
			__args[0] = new global::Java.Interop.JniArgumentValue(p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod("ctrDrbg_reseed.(J)V", this, __args);
		}

		/// <summary>
		/// PPJI_V adds an int after the long and returns nothing, matching the (JI)V signature of
		/// ctrDrbg_setEntropyLen.
		/// </summary>
		static Delegate GetCtrDrbg_setEntropyLen_JIHandler()
		{
			if (cb_ctrDrbg_setEntropyLen_JI == null)
				cb_ctrDrbg_setEntropyLen_JI = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJI_V(n_CtrDrbg_setEntropyLen_JI));
			return cb_ctrDrbg_setEntropyLen_JI;
		}

		/// <summary>
		/// Both the long and the int reach the managed method as received. Nothing here checks the
		/// int's range.
		/// </summary>
		static void n_CtrDrbg_setEntropyLen_JI(IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CtrDrbg_setEntropyLen(p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ctrDrbg_setEntropyLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int'] and @return='void']"
		[global::Android.Runtime.Register("ctrDrbg_setEntropyLen", "(JI)V", "GetCtrDrbg_setEntropyLen_JIHandler")]
		public virtual unsafe void CtrDrbg_setEntropyLen(long p0, int p1)
		{
			// The long fills slot 0 and the int fills slot 1, in the order the (JI)V signature
			// declares.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
			__args[0] = new global::Java.Interop.JniArgumentValue(p0);
			__args[1] = new global::Java.Interop.JniArgumentValue(p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod("ctrDrbg_setEntropyLen.(JI)V", this, __args);
		}

		/// <summary>
		/// PPJL_V carries a long followed by an object reference, here the Java EntropySource, and
		/// returns nothing.
		/// </summary>
		static Delegate GetCtrDrbg_setEntropySource_JLcom_galvivo_crypto_foundation_EntropySource_Handler()
		{
			if (cb_ctrDrbg_setEntropySource_JLcom_galvivo_crypto_foundation_EntropySource_ == null)
				cb_ctrDrbg_setEntropySource_JLcom_galvivo_crypto_foundation_EntropySource_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJL_V(n_CtrDrbg_setEntropySource_JLcom_galvivo_crypto_foundation_EntropySource_));
			return cb_ctrDrbg_setEntropySource_JLcom_galvivo_crypto_foundation_EntropySource_;
		}

		static void n_CtrDrbg_setEntropySource_JLcom_galvivo_crypto_foundation_EntropySource_(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the Java entropy source reference into its managed IEntropySource view without
			// taking ownership. A null reference stays null.
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IEntropySource>(native_p1, JniHandleOwnership.DoNotTransfer);
			__this.CtrDrbg_setEntropySource(p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ctrDrbg_setEntropySource' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.EntropySource'] and @return='void']"
		[global::Android.Runtime.Register("ctrDrbg_setEntropySource", "(JLcom/galvivo/crypto/foundation/EntropySource;)V", "GetCtrDrbg_setEntropySource_JLcom_galvivo_crypto_foundation_EntropySource_Handler")]
		public virtual unsafe void CtrDrbg_setEntropySource(long p0, global::Com.Galvivo.Crypto.Foundation.IEntropySource p1)
		{
			// The try is there so the finally runs KeepAlive even if the Java call throws.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
				__args[0] = new global::Java.Interop.JniArgumentValue(p0);
				// A null source becomes a zero handle, which Java receives as null. A non-null
				// source must be a Java.Lang.Object, since the cast reads its Handle.
				__args[1] = new global::Java.Interop.JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod("ctrDrbg_setEntropySource.(JLcom/galvivo/crypto/foundation/EntropySource;)V", this, __args);
			} finally {
				// Keeps the managed wrapper of p1 alive until the Java call returns. Otherwise the
				// wrapper could be collected mid-call and release the handle Java is still using.
				global::System.GC.KeepAlive(p1);
			}
		}

		/// <summary>
		/// Cached delegate for ctrDrbg_setReseedInterval, using the same long-plus-int void marshal
		/// type as setEntropyLen.
		/// </summary>
		static Delegate GetCtrDrbg_setReseedInterval_JIHandler()
		{
			if (cb_ctrDrbg_setReseedInterval_JI == null)
				cb_ctrDrbg_setReseedInterval_JI = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJI_V(n_CtrDrbg_setReseedInterval_JI));
			return cb_ctrDrbg_setReseedInterval_JI;
		}

		static void n_CtrDrbg_setReseedInterval_JI(IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The interval value reaches the managed method unchanged.
			__this.CtrDrbg_setReseedInterval(p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ctrDrbg_setReseedInterval' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int'] and @return='void']"
		[global::Android.Runtime.Register("ctrDrbg_setReseedInterval", "(JI)V", "GetCtrDrbg_setReseedInterval_JIHandler")]
		public virtual unsafe void CtrDrbg_setReseedInterval(long p0, int p1)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
			__args[0] = new global::Java.Interop.JniArgumentValue(p0);
			__args[1] = new global::Java.Interop.JniArgumentValue(p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod("ctrDrbg_setReseedInterval.(JI)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for ctrDrbg_setupDefaults, which takes only the long.
		/// </summary>
		static Delegate GetCtrDrbg_setupDefaults_JHandler()
		{
			if (cb_ctrDrbg_setupDefaults_J == null)
				cb_ctrDrbg_setupDefaults_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_V(n_CtrDrbg_setupDefaults_J));
			return cb_ctrDrbg_setupDefaults_J;
		}

		static void n_CtrDrbg_setupDefaults_J(IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CtrDrbg_setupDefaults(p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ctrDrbg_setupDefaults' and count(parameter)=1 and parameter[1][@type='long'] and @return='void']"
		[global::Android.Runtime.Register("ctrDrbg_setupDefaults", "(J)V", "GetCtrDrbg_setupDefaults_JHandler")]
		public virtual unsafe void CtrDrbg_setupDefaults(long p0)
		{
			// A single slot holds the long, as the (J)V signature requires.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
			__args[0] = new global::Java.Interop.JniArgumentValue(p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod("ctrDrbg_setupDefaults.(J)V", this, __args);
		}

		/// <summary>
		/// PPJLI_Z carries a long, an object reference and an int, and returns a boolean, matching
		/// the canDecrypt signature.
		/// </summary>
		static Delegate GetCurve25519_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler()
		{
			if (cb_curve25519_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I == null)
				cb_curve25519_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJLI_Z(n_Curve25519_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I));
			return cb_curve25519_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I;
		}

		/// <summary>
		/// JNI signature "(JLcom/galvivo/crypto/foundation/PrivateKey;I)Z" means a long, a
		/// PrivateKey and an int come in, and a boolean goes out. The managed override receives the
		/// same values.
		/// </summary>
		static bool n_Curve25519_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey>(native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.Curve25519_canDecrypt(p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='curve25519_canDecrypt' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[3][@type='int'] and @return='boolean']"
		[global::Android.Runtime.Register("curve25519_canDecrypt", "(JLcom/galvivo/crypto/foundation/PrivateKey;I)Z", "GetCurve25519_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler")]
		public virtual unsafe bool Curve25519_canDecrypt(long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1, int p2)
		{
			// Everything sits inside the try so the finally keeps p1 alive through the call,
			// whatever the outcome.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[3];
				__args[0] = new global::Java.Interop.JniArgumentValue(p0);
				// The private key is passed by its Java handle. A null key is sent as a zero
				// handle, which Java reads as null.
				__args[1] = new global::Java.Interop.JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
				__args[2] = new global::Java.Interop.JniArgumentValue(p2);
				// The Java boolean comes back as a bool directly, so there is no reference to
				// release.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod("curve25519_canDecrypt.(JLcom/galvivo/crypto/foundation/PrivateKey;I)Z", this, __args);
			} finally {
				global::System.GC.KeepAlive(p1);
			}
		}

		/// <summary>
		/// Same PPJLI_Z shape as canDecrypt, but the handler wraps the PublicKey variant.
		/// </summary>
		static Delegate GetCurve25519_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_IHandler()
		{
			if (cb_curve25519_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I == null)
				cb_curve25519_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJLI_Z(n_Curve25519_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I));
			return cb_curve25519_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I;
		}

		static bool n_Curve25519_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Views the incoming reference as IPublicKey. Ownership stays with the JNI caller.
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey>(native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.Curve25519_canEncrypt(p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='curve25519_canEncrypt' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[3][@type='int'] and @return='boolean']"
		[global::Android.Runtime.Register("curve25519_canEncrypt", "(JLcom/galvivo/crypto/foundation/PublicKey;I)Z", "GetCurve25519_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_IHandler")]
		public virtual unsafe bool Curve25519_canEncrypt(long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1, int p2)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[3];
				__args[0] = new global::Java.Interop.JniArgumentValue(p0);
				__args[1] = new global::Java.Interop.JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
				__args[2] = new global::Java.Interop.JniArgumentValue(p2);
				// The slot order (long, key, int) follows the JNI signature
				// (JLcom/galvivo/crypto/foundation/PublicKey;I)Z.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod("curve25519_canEncrypt.(JLcom/galvivo/crypto/foundation/PublicKey;I)Z", this, __args);
			} finally {
				global::System.GC.KeepAlive(p1);
			}
		}

		/// <summary>
		/// Cached delegate for curve25519_close, using the single-long void marshal type.
		/// </summary>
		static Delegate GetCurve25519_close_JHandler()
		{
			if (cb_curve25519_close_J == null)
				cb_curve25519_close_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_V(n_Curve25519_close_J));
			return cb_curve25519_close_J;
		}

		static void n_Curve25519_close_J(IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Curve25519_close(p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='curve25519_close' and count(parameter)=1 and parameter[1][@type='long'] and @return='void']"
		[global::Android.Runtime.Register("curve25519_close", "(J)V", "GetCurve25519_close_JHandler")]
		public virtual unsafe void Curve25519_close(long p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
			__args[0] = new global::Java.Interop.JniArgumentValue(p0);
			// The long goes to Java unchanged, and nothing comes back.
			_members.InstanceMethods.InvokeVirtualVoidMethod("curve25519_close.(J)V", this, __args);
		}

		/// <summary>
		/// PPJLL_L carries a long and two object references and returns an object, here the byte
		/// array that curve25519_cyveRadKey yields.
		/// </summary>
		static Delegate GetCurve25519_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler()
		{
			if (cb_curve25519_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_curve25519_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJLL_L(n_Curve25519_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_));
			return cb_curve25519_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Wraps both incoming key references without taking ownership, calls the managed method,
		/// and copies its byte[] result into a new Java array for the caller.
		/// </summary>
		static IntPtr n_Curve25519_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey>(native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey>(native_p2, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewArray(__this.Curve25519_cyveRadKey(p0, p1, p2));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='curve25519_cyveRadKey' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[3][@type='com.galvivo.crypto.foundation.PrivateKey'] and @return='byte[]']"
		[global::Android.Runtime.Register("curve25519_cyveRadKey", "(JLcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/PrivateKey;)[B", "GetCurve25519_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe byte[] Curve25519_cyveRadKey(long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p2)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[3];
				__args[0] = new global::Java.Interop.JniArgumentValue(p0);
				__args[1] = new global::Java.Interop.JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
				__args[2] = new global::Java.Interop.JniArgumentValue((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p2).Handle);
				// The call result is kept as a reference first, so its handle can be passed to
				// GetArray for conversion.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod("curve25519_cyveRadKey.(JLcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/PrivateKey;)[B", this, __args);
				// The returned Java array is copied into a managed byte[]. TransferLocalRef
				// releases the local reference once the copy is made.
				return (byte[])global::Android.Runtime.JNIEnv.GetArray(__result.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
			} finally {
				// Both key wrappers are kept alive, because each supplied a raw handle that Java
				// reads during the call.
				global::System.GC.KeepAlive(p1);
				global::System.GC.KeepAlive(p2);
			}
		}

		/// <summary>
		/// Uses the same PPJLL_L marshal type as cyveRadKey. Here the second object reference is
		/// the input byte array, not a key.
		/// </summary>
		static Delegate GetCurve25519_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler()
		{
			if (cb_curve25519_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB == null)
				cb_curve25519_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJLL_L(n_Curve25519_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB));
			return cb_curve25519_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB;
		}

		/// <summary>
		/// The Java input array is copied into managed memory, so anything the override writes into
		/// p2 must be copied back before returning.
		/// </summary>
		static IntPtr n_Curve25519_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey>(native_p1, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer copies the contents but leaves the caller's array reference owned by
			// the caller.
			var p2 = (byte[])global::Android.Runtime.JNIEnv.GetArray(native_p2, JniHandleOwnership.DoNotTransfer, typeof(byte));
			// The result is converted to a Java array before the copy-back, so the return handle
			// exists whichever array changes the override made.
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray(__this.Curve25519_decrypt(p0, p1, p2));
			// Copies any changes the managed method made to its input copy back into the caller's
			// Java array. A null input is skipped, since there is nothing to write to.
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray(p2, native_p2);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='curve25519_decrypt' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[3][@type='byte[]'] and @return='byte[]']"
		[global::Android.Runtime.Register("curve25519_decrypt", "(JLcom/galvivo/crypto/foundation/PrivateKey;[B)[B", "GetCurve25519_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler")]
		public virtual unsafe byte[] Curve25519_decrypt(long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1, byte[] p2)
		{
			// Created before the try, so the finally can copy back from and delete this Java copy
			// of the input.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray(p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[3];
				__args[0] = new global::Java.Interop.JniArgumentValue(p0);
				__args[1] = new global::Java.Interop.JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
				__args[2] = new global::Java.Interop.JniArgumentValue(native_p2);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod("curve25519_decrypt.(JLcom/galvivo/crypto/foundation/PrivateKey;[B)[B", this, __args);
				return (byte[])global::Android.Runtime.JNIEnv.GetArray(__result.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
			} finally {
				// A null input is passed as a zero handle, so there is no Java array to copy from
				// or release.
				if (p2 != null) {
					// Java may have written into its copy of the input. Those bytes are copied
					// back into the caller's managed array so both match after the call.
					global::Android.Runtime.JNIEnv.CopyArray(native_p2, p2);
					// This local reference was created by NewArray in this method and is released
					// here. Repeated calls would otherwise pile up local references.
					global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p2);
				}
				// Keeps both the key wrapper and the input array reachable until the Java call and
				// the copy-back have finished.
				global::System.GC.KeepAlive(p1);
				global::System.GC.KeepAlive(p2);
			}
		}

		/// <summary>
		/// PPJLI_I carries a long, a key reference and an int, and returns an int, matching
		/// curve25519_decryptedLen.
		/// </summary>
		static Delegate GetCurve25519_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler()
		{
			if (cb_curve25519_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I == null)
				cb_curve25519_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJLI_I(n_Curve25519_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I));
			return cb_curve25519_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I;
		}

		static int n_Curve25519_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey>(native_p1, JniHandleOwnership.DoNotTransfer);
			// The int result goes to Java as is. This layer does not check it.
			return __this.Curve25519_decryptedLen(p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='curve25519_decryptedLen' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[3][@type='int'] and @return='int']"
		[global::Android.Runtime.Register("curve25519_decryptedLen", "(JLcom/galvivo/crypto/foundation/PrivateKey;I)I", "GetCurve25519_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler")]
		public virtual unsafe int Curve25519_decryptedLen(long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1, int p2)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[3];
				__args[0] = new global::Java.Interop.JniArgumentValue(p0);
				__args[1] = new global::Java.Interop.JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
				__args[2] = new global::Java.Interop.JniArgumentValue(p2);
				// Returns the Java int directly, with no object reference to release.
				return _members.InstanceMethods.InvokeVirtualInt32Method("curve25519_decryptedLen.(JLcom/galvivo/crypto/foundation/PrivateKey;I)I", this, __args);
			} finally {
				global::System.GC.KeepAlive(p1);
			}
		}

		/// <summary>
		/// Encryption handler with the same PPJLL_L shape as decrypt. The key reference here is a
		/// PublicKey.
		/// </summary>
		static Delegate GetCurve25519_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayBHandler()
		{
			if (cb_curve25519_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB == null)
				cb_curve25519_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJLL_L(n_Curve25519_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB));
			return cb_curve25519_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB;
		}

		/// <summary>
		/// Mirrors the decrypt callback. It copies the Java input array in, runs the managed
		/// method, returns a new Java array, then writes any changes to the input back to the
		/// caller.
		/// </summary>
		static IntPtr n_Curve25519_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB(IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey>(native_p1, JniHandleOwnership.DoNotTransfer);
			// The plaintext array is copied, not shared, so later writes by the managed method
			// reach Java only through the copy-back below.
			var p2 = (byte[])global::Android.Runtime.JNIEnv.GetArray(native_p2, JniHandleOwnership.DoNotTransfer, typeof(byte));
			// The result array is built before the copy-back, matching the order used in the
			// decrypt callback.
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray(__this.Curve25519_encrypt(p0, p1, p2));
			// Skipped when Java passed a null array, since GetArray then produced no managed copy
			// to write back.
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray(p2, native_p2);
			return __ret;
		}
	}
}
