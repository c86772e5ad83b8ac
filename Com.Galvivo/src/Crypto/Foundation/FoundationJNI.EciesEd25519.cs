/*
 * Connects the Java class com/galvivo/crypto/foundation/FoundationJNI to managed code in both
 * directions for its ECIES and Ed25519 methods. Each public virtual method packs its arguments
 * into a JniArgumentValue array and calls the Java instance method through _members, which finds
 * it by a "name.signature" id. Each static n_ method is the reverse path: Java calls it through a
 * delegate that the matching Get...Handler method creates once and caches in a cb_ field. Every
 * method takes a long first argument. Object arguments travel as raw JNI handles, and byte arrays
 * are copied between the managed and Java heaps.
 */
using System;
using Android.Runtime;
using Com.Galvivo.Crypto.Foundation;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/FoundationJNI", DoNotGenerateAcw=true)]
	public partial class FoundationJNI : global::Java.Lang.Object {

#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Ecies_setKdf names this method as its connector, and the
		/// runtime calls it to get the delegate that Java invokes. The delegate is built only on
		/// the first call and is stored in the cb_ field, so later calls return the same instance.
		/// Its Action shape must match n_Ecies_setKdf exactly: the JNI environment, the Java "this"
		/// handle, the long, and the Kdf handle, with no return value.
		/// </summary>
		static Delegate GetEcies_setKdf_JLcom_galvivo_crypto_foundation_Kdf_Handler ()
		{
			if (cb_ecies_setKdf_JLcom_galvivo_crypto_foundation_Kdf_ == null)
				cb_ecies_setKdf_JLcom_galvivo_crypto_foundation_Kdf_ = JNINativeWrapper.CreateDelegate ((Action<global::System.IntPtr, global::System.IntPtr, long, global::System.IntPtr>) n_Ecies_setKdf_JLcom_galvivo_crypto_foundation_Kdf_);
			return cb_ecies_setKdf_JLcom_galvivo_crypto_foundation_Kdf_;
		}

		/// <summary>
		/// This is the Java-to-managed path. It turns the raw handles back into managed objects and
		/// calls the virtual Ecies_setKdf, so a managed subclass override runs when Java calls the
		/// method. With DoNotTransfer, the JNI caller keeps ownership of both handles, and this
		/// wrapper releases neither of them.
		/// </summary>
		static void n_Ecies_setKdf_JLcom_galvivo_crypto_foundation_Kdf_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			// The null-forgiving operator is used because the handle here is the Java object the
			// method was called on.
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// If native_p1 is a null reference, p1 can come out null, and it is forwarded
			// unchanged to the managed method.
			global::Com.Galvivo.Crypto.Foundation.IKdf? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKdf> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Ecies_setKdf (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The three strings are the Java method name, its JNI signature (J is long, L...; is an
		/// object type, V is void) and the connector method from above. The signature must match
		/// the Java declaration, or the method lookup fails at run time.
		/// </summary>
		[global::Android.Runtime.Register ("ecies_setKdf", "(JLcom/galvivo/crypto/foundation/Kdf;)V", "GetEcies_setKdf_JLcom_galvivo_crypto_foundation_Kdf_Handler")]
		public virtual unsafe void Ecies_setKdf (long p0, global::Com.Galvivo.Crypto.Foundation.IKdf? p1)
		{
			// _members uses this "name.signature" string as the key to find the Java method ID.
			const string __id = "ecies_setKdf.(JLcom/galvivo/crypto/foundation/Kdf;)V";
			try {
				// There is one slot for each Java parameter, in declared order. The slot count and
				// order must follow the signature, because JNI reads the arguments by position.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null p1 is passed as IntPtr.Zero, which Java sees as null. Otherwise p1 is
				// cast to Java.Lang.Object to read its JNI handle, so any implementation that does
				// not derive from Java.Lang.Object makes this cast throw InvalidCastException.
				__args [1] = new JniArgumentValue (p1 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The call uses virtual dispatch, so a Java subclass that overrides ecies_setKdf
				// has its override run.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// __args holds only the raw handle, not a reference to p1. KeepAlive stops p1 from
				// being collected, and its Java peer released, before the JNI call returns. It
				// sits in finally so this still holds when the call throws.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// This is the same connector pattern as the Kdf handler. The only differences are the
		/// KeyAlg argument and the cached cb_ field.
		/// </summary>
		static Delegate GetEcies_setKeyAlg_JLcom_galvivo_crypto_foundation_KeyAlg_Handler ()
		{
			if (cb_ecies_setKeyAlg_JLcom_galvivo_crypto_foundation_KeyAlg_ == null)
				cb_ecies_setKeyAlg_JLcom_galvivo_crypto_foundation_KeyAlg_ = JNINativeWrapper.CreateDelegate ((Action<global::System.IntPtr, global::System.IntPtr, long, global::System.IntPtr>) n_Ecies_setKeyAlg_JLcom_galvivo_crypto_foundation_KeyAlg_);
			return cb_ecies_setKeyAlg_JLcom_galvivo_crypto_foundation_KeyAlg_;
		}

		/// <summary>
		/// This converts the handles and forwards them to Ecies_setKeyAlg, under the same ownership
		/// rules as the Kdf callback.
		/// </summary>
		static void n_Ecies_setKeyAlg_JLcom_galvivo_crypto_foundation_KeyAlg_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IKeyAlg? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeyAlg> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Ecies_setKeyAlg (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// In the signature, J is the long and Lcom/galvivo/crypto/foundation/KeyAlg; is the
		/// interface argument. The method returns void.
		/// </summary>
		[global::Android.Runtime.Register ("ecies_setKeyAlg", "(JLcom/galvivo/crypto/foundation/KeyAlg;)V", "GetEcies_setKeyAlg_JLcom_galvivo_crypto_foundation_KeyAlg_Handler")]
		public virtual unsafe void Ecies_setKeyAlg (long p0, global::Com.Galvivo.Crypto.Foundation.IKeyAlg? p1)
		{
			const string __id = "ecies_setKeyAlg.(JLcom/galvivo/crypto/foundation/KeyAlg;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// The null check and the Java.Lang.Object cast follow the same rule as the Kdf
				// setter.
				__args [1] = new JniArgumentValue (p1 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// This caches the callback delegate for ecies_setMac. It has the same shape as the other
		/// setters: a long plus one object handle, and no return value.
		/// </summary>
		static Delegate GetEcies_setMac_JLcom_galvivo_crypto_foundation_Mac_Handler ()
		{
			if (cb_ecies_setMac_JLcom_galvivo_crypto_foundation_Mac_ == null)
				cb_ecies_setMac_JLcom_galvivo_crypto_foundation_Mac_ = JNINativeWrapper.CreateDelegate ((Action<global::System.IntPtr, global::System.IntPtr, long, global::System.IntPtr>) n_Ecies_setMac_JLcom_galvivo_crypto_foundation_Mac_);
			return cb_ecies_setMac_JLcom_galvivo_crypto_foundation_Mac_;
		}

		/// <summary>
		/// This forwards a Java call to Ecies_setMac after turning native_p1 into an IMac, which
		/// may be null.
		/// </summary>
		static void n_Ecies_setMac_JLcom_galvivo_crypto_foundation_Mac_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IMac? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IMac> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Ecies_setMac (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Mac setter uses the long-plus-object signature with a void return.
		/// </summary>
		[global::Android.Runtime.Register ("ecies_setMac", "(JLcom/galvivo/crypto/foundation/Mac;)V", "GetEcies_setMac_JLcom_galvivo_crypto_foundation_Mac_Handler")]
		public virtual unsafe void Ecies_setMac (long p0, global::Com.Galvivo.Crypto.Foundation.IMac? p1)
		{
			const string __id = "ecies_setMac.(JLcom/galvivo/crypto/foundation/Mac;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Without this, the IMac could be collected while its handle is still in use by
				// the JNI call.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// This caches the callback delegate for ecies_setRandom in the same way as the other
		/// setters.
		/// </summary>
		static Delegate GetEcies_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_ecies_setRandom_JLcom_galvivo_crypto_foundation_Random_ == null)
				cb_ecies_setRandom_JLcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((Action<global::System.IntPtr, global::System.IntPtr, long, global::System.IntPtr>) n_Ecies_setRandom_JLcom_galvivo_crypto_foundation_Random_);
			return cb_ecies_setRandom_JLcom_galvivo_crypto_foundation_Random_;
		}

		/// <summary>
		/// This forwards a Java call to Ecies_setRandom, passing on an IRandom that can be null.
		/// </summary>
		static void n_Ecies_setRandom_JLcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IRandom? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Ecies_setRandom (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Random setter uses the same long-plus-object signature with a void return.
		/// </summary>
		[global::Android.Runtime.Register ("ecies_setRandom", "(JLcom/galvivo/crypto/foundation/Random;)V", "GetEcies_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe void Ecies_setRandom (long p0, global::Com.Galvivo.Crypto.Foundation.IRandom? p1)
		{
			const string __id = "ecies_setRandom.(JLcom/galvivo/crypto/foundation/Random;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null IRandom is passed to Java as a null reference instead of throwing here.
				__args [1] = new JniArgumentValue (p1 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// This delegate takes only the environment, the "this" handle and the long, matching
		/// n_Ecies_setupDefaults_J.
		/// </summary>
		static Delegate GetEcies_setupDefaults_JHandler ()
		{
			if (cb_ecies_setupDefaults_J == null)
				cb_ecies_setupDefaults_J = JNINativeWrapper.CreateDelegate ((Action<global::System.IntPtr, global::System.IntPtr, long>) n_Ecies_setupDefaults_J);
			return cb_ecies_setupDefaults_J;
		}

		/// <summary>
		/// There is no object argument here, so only the "this" handle needs to be turned back into
		/// a managed object.
		/// </summary>
		static void n_Ecies_setupDefaults_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Ecies_setupDefaults (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The (J)V signature means one long argument and no return value.
		/// </summary>
		[global::Android.Runtime.Register ("ecies_setupDefaults", "(J)V", "GetEcies_setupDefaults_JHandler")]
		public virtual unsafe void Ecies_setupDefaults (long p0)
		{
			const string __id = "ecies_setupDefaults.(J)V";
			// There is no try/finally here because no managed object is passed that would need
			// GC.KeepAlive, and the long is copied by value.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// This caches the callback delegate for ecies_setupDefaultsNoRandom. It has the same shape
		/// as the setupDefaults handler.
		/// </summary>
		static Delegate GetEcies_setupDefaultsNoRandom_JHandler ()
		{
			if (cb_ecies_setupDefaultsNoRandom_J == null)
				cb_ecies_setupDefaultsNoRandom_J = JNINativeWrapper.CreateDelegate ((Action<global::System.IntPtr, global::System.IntPtr, long>) n_Ecies_setupDefaultsNoRandom_J);
			return cb_ecies_setupDefaultsNoRandom_J;
		}

		/// <summary>
		/// This forwards to Ecies_setupDefaultsNoRandom, with only the long argument.
		/// </summary>
		static void n_Ecies_setupDefaultsNoRandom_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Ecies_setupDefaultsNoRandom (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This has the same (J)V shape as Ecies_setupDefaults. Only the Java method name differs,
		/// so the two calls reach different Java methods.
		/// </summary>
		[global::Android.Runtime.Register ("ecies_setupDefaultsNoRandom", "(J)V", "GetEcies_setupDefaultsNoRandom_JHandler")]
		public virtual unsafe void Ecies_setupDefaultsNoRandom (long p0)
		{
			const string __id = "ecies_setupDefaultsNoRandom.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// This is a Func, not an Action, because the Java method returns a boolean. The final bool
		/// type argument is the delegate's return type, and it carries the override's result back
		/// to Java.
		/// </summary>
		static Delegate GetEd25519_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler ()
		{
			if (cb_ed25519_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I == null)
				cb_ed25519_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate ((Func<global::System.IntPtr, global::System.IntPtr, long, global::System.IntPtr, int, bool>) n_Ed25519_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I);
			return cb_ed25519_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I;
		}

		/// <summary>
		/// The int p2 passes through unchanged. The managed result is returned directly to the Java
		/// caller as its boolean.
		/// </summary>
		static bool n_Ed25519_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Ed25519_canDecrypt (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("ed25519_canDecrypt", "(JLcom/galvivo/crypto/foundation/PrivateKey;I)Z", "GetEd25519_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler")]
		public virtual unsafe bool Ed25519_canDecrypt (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1, int p2)
		{
			const string __id = "ed25519_canDecrypt.(JLcom/galvivo/crypto/foundation/PrivateKey;I)Z";
			try {
				// There are three slots, in signature order: the long, the private-key handle and
				// the int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				// InvokeVirtualBooleanMethod returns the Java boolean as a bool. Returning from
				// inside try still runs the finally block, so p1 stays alive until the call is
				// done.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// This caches the callback delegate for ed25519_canEncrypt. It has the same long, object,
		/// int to bool shape as canDecrypt, but takes a public key.
		/// </summary>
		static Delegate GetEd25519_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_IHandler ()
		{
			if (cb_ed25519_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I == null)
				cb_ed25519_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate ((Func<global::System.IntPtr, global::System.IntPtr, long, global::System.IntPtr, int, bool>) n_Ed25519_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I);
			return cb_ed25519_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I;
		}

		/// <summary>
		/// This turns native_p1 into an IPublicKey, which may be null, and returns the override's
		/// bool to Java.
		/// </summary>
		static bool n_Ed25519_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Ed25519_canEncrypt (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature has a PublicKey argument plus an int, and a boolean return value.
		/// </summary>
		[global::Android.Runtime.Register ("ed25519_canEncrypt", "(JLcom/galvivo/crypto/foundation/PublicKey;I)Z", "GetEd25519_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_IHandler")]
		public virtual unsafe bool Ed25519_canEncrypt (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1, int p2)
		{
			const string __id = "ed25519_canEncrypt.(JLcom/galvivo/crypto/foundation/PublicKey;I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				// The boolean comes back by value, so no JNI reference needs to be released.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// canSign has no int argument, so the delegate takes one fewer parameter than the one for
		/// canDecrypt.
		/// </summary>
		static Delegate GetEd25519_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_ed25519_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_ed25519_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((Func<global::System.IntPtr, global::System.IntPtr, long, global::System.IntPtr, bool>) n_Ed25519_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_ed25519_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// This forwards to Ed25519_canSign with the long and the private key, which may be null.
		/// </summary>
		static bool n_Ed25519_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Ed25519_canSign (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature takes a long and a PrivateKey, and returns a boolean.
		/// </summary>
		[global::Android.Runtime.Register ("ed25519_canSign", "(JLcom/galvivo/crypto/foundation/PrivateKey;)Z", "GetEd25519_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe bool Ed25519_canSign (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1)
		{
			const string __id = "ed25519_canSign.(JLcom/galvivo/crypto/foundation/PrivateKey;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// This caches the callback delegate for ed25519_canVerify. It has the same two-argument
		/// boolean shape as canSign, but takes a public key.
		/// </summary>
		static Delegate GetEd25519_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_ed25519_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_ed25519_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((Func<global::System.IntPtr, global::System.IntPtr, long, global::System.IntPtr, bool>) n_Ed25519_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_);
			return cb_ed25519_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// This forwards to Ed25519_canVerify and returns its bool to the Java caller.
		/// </summary>
		static bool n_Ed25519_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Ed25519_canVerify (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature takes a long and a PublicKey, and returns a boolean.
		/// </summary>
		[global::Android.Runtime.Register ("ed25519_canVerify", "(JLcom/galvivo/crypto/foundation/PublicKey;)Z", "GetEd25519_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe bool Ed25519_canVerify (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1)
		{
			const string __id = "ed25519_canVerify.(JLcom/galvivo/crypto/foundation/PublicKey;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// This caches the callback delegate for ed25519_close, which takes only the long argument.
		/// </summary>
		static Delegate GetEd25519_close_JHandler ()
		{
			if (cb_ed25519_close_J == null)
				cb_ed25519_close_J = JNINativeWrapper.CreateDelegate ((Action<global::System.IntPtr, global::System.IntPtr, long>) n_Ed25519_close_J);
			return cb_ed25519_close_J;
		}

		/// <summary>
		/// This forwards the long to Ed25519_close. No object handles need converting.
		/// </summary>
		static void n_Ed25519_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Ed25519_close (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The (J)V shape is the same as the setupDefaults methods.
		/// </summary>
		[global::Android.Runtime.Register ("ed25519_close", "(J)V", "GetEd25519_close_JHandler")]
		public virtual unsafe void Ed25519_close (long p0)
		{
			const string __id = "ed25519_close.(J)V";
			// As in the other long-only methods, no finally block is needed because no managed
			// object has to be kept alive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The Func returns IntPtr because the Java method returns a byte[] reference. The callback
		/// has to hand Java a JNI array handle, not a managed array.
		/// </summary>
		static Delegate GetEd25519_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_ed25519_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_ed25519_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((Func<global::System.IntPtr, global::System.IntPtr, long, global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_Ed25519_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_ed25519_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// This takes two object handles, a public key and a private key, each of which may be
		/// null, and returns the override's byte[] to Java as a new Java array.
		/// </summary>
		static IntPtr n_Ed25519_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.Ed25519_cyveRadKey (p0, p1, p2);
			// JNIEnv.NewArray copies the managed bytes into a new Java byte[], and that handle is
			// returned to the JNI caller. Changes the override later makes to __ret do not reach
			// Java.
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// [B in the return position means the Java method returns byte[].
		/// </summary>
		[global::Android.Runtime.Register ("ed25519_cyveRadKey", "(JLcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/PrivateKey;)[B", "GetEd25519_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe byte[] Ed25519_cyveRadKey (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p2)
		{
			const string __id = "ed25519_cyveRadKey.(JLcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/PrivateKey;)[B";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Each key is turned into a handle by itself, so either one can be null while the
				// other is not.
				__args [2] = new JniArgumentValue (p2 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// InvokeVirtualObjectMethod returns a local JNI reference to the Java byte[].
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetArray copies the Java array into a new managed byte[]. TransferLocalRef makes
				// it release the local reference afterwards, so this method keeps no reference to
				// the Java array.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Both keys are kept alive, because both of their handles are in __args during the
				// call.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The decrypt delegate has two object handles and returns an IntPtr for the Java byte[]
		/// result, in the same shape as the cyveRadKey delegate.
		/// </summary>
		static Delegate GetEd25519_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler ()
		{
			if (cb_ed25519_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB == null)
				cb_ed25519_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB = JNINativeWrapper.CreateDelegate ((Func<global::System.IntPtr, global::System.IntPtr, long, global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_Ed25519_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB);
			return cb_ed25519_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB;
		}

		/// <summary>
		/// This is the Java-to-managed path for ed25519_decrypt. The input Java array is copied
		/// into a managed array before the override runs.
		/// </summary>
		static IntPtr n_Ed25519_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves native_p2 owned by the Java caller. A null native_p2 gives a
			// null p2.
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] __ret = __this.Ed25519_decrypt (p0, p1, p2);
			// The result is turned into a Java array before p2 is copied back, so both copies are
			// finished before control returns to Java.
			IntPtr __retVal = JNIEnv.NewArray (__ret);
			// The override may change p2 in place. Copying it back into native_p2 lets the Java
			// caller see those changes; for example, if the override zeroes the buffer, the Java
			// array also reads as zeros after the call. This is skipped when p2 is null, because
			// there is nothing to copy.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __retVal;
		}
#pragma warning restore 0169

		/// <summary>
		/// In the signature, [B is both the ciphertext parameter type and the return type.
		/// </summary>
		[global::Android.Runtime.Register ("ed25519_decrypt", "(JLcom/galvivo/crypto/foundation/PrivateKey;[B)[B", "GetEd25519_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler")]
		public virtual unsafe byte[] Ed25519_decrypt (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1, byte[]? p2)
		{
			const string __id = "ed25519_decrypt.(JLcom/galvivo/crypto/foundation/PrivateKey;[B)[B";
			// NewArray copies p2 into a new Java byte[] held as a local reference. The Java method
			// sees this copy, not the managed array.
			var native_p2 = JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The array is passed as its JNI handle, in the third slot, matching the [B
				// position in the signature.
				__args [2] = new JniArgumentValue (native_p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned reference is released here in the same way as in
				// Ed25519_cyveRadKey, so the result exists only as the managed copy.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// After the call, the Java array is copied back into p2, so changes made on the
				// Java side reach the managed caller. Then the local reference is deleted. This is
				// done in finally, so it also happens when the call throws. When p2 is null, there
				// is nothing to copy or delete.
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		static Delegate GetEd25519_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler ()
		{
			if (cb_ed25519_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I == null)
				cb_ed25519_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate ((Func<global::System.IntPtr, global::System.IntPtr, long, global::System.IntPtr, int, int>) n_Ed25519_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I);
			return cb_ed25519_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I;
		}

		/// <summary>
		/// This forwards the long, the private key and the int length to the override, and returns
		/// its int directly to Java.
		/// </summary>
		static int n_Ed25519_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Ed25519_decryptedLen (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("ed25519_decryptedLen", "(JLcom/galvivo/crypto/foundation/PrivateKey;I)I", "GetEd25519_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler")]
		public virtual unsafe int Ed25519_decryptedLen (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1, int p2)
		{
			const string __id = "ed25519_decryptedLen.(JLcom/galvivo/crypto/foundation/PrivateKey;I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				// InvokeVirtualInt32Method returns the Java int as a managed int, so no reference
				// needs to be released.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// This connector caches the delegate for ed25519_encrypt. It has the same two-handle,
		/// IntPtr-returning shape as the decrypt delegate, but the first object is a public key. As
		/// with every other handler, it creates the delegate only when the cb_ field is null.
		/// </summary>
		static Delegate GetEd25519_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayBHandler ()
		{
			if (cb_ed25519_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB == null)
				cb_ed25519_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB = JNINativeWrapper.CreateDelegate ((Func<global::System.IntPtr, global::System.IntPtr, long, global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_Ed25519_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB);
			return cb_ed25519_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB;
		}
#pragma warning restore 0169
	}
}
