/*
 * Binds the RSA entry points of the Java class FoundationJNI into managed code. Each operation
 * appears in two directions. A public virtual method packs its arguments into JNI values and calls
 * the Java method through the shared `_members` accessor. A static handler getter plus an `n_`
 * method lets Java call a managed override of that method. Every operation takes a `long` first
 * argument, and `Rsa_new` returns a `long`; all of these pass it through unchanged, and the Java
 * side decides its meaning. Managed peers are kept alive with `GC.KeepAlive` for the length of
 * each call, and byte arrays are copied across the boundary and back.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
	public partial class FoundationJNI : global::Java.Lang.Object {

		[Register ("rsa_encryptedLen", "(JLcom/galvivo/crypto/foundation/PublicKey;I)I", "GetRsa_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_IHandler")]
		public virtual unsafe int Rsa_encryptedLen (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1, int p2)
		{
			try {
				// One slot per Java parameter: the signature lists J, PublicKey and I, so three
				// slots are allocated. The stack buffer lives only until this method returns,
				// which is long enough for the synchronous call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				// A null key is sent to Java as a null reference (IntPtr.Zero). Otherwise the
				// key's underlying Java handle is passed, so the key must be backed by a
				// Java.Lang.Object peer for the cast to succeed.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				// The id string is the Java method name, a dot, then its JNI signature; `_members`
				// uses it to find the Java method. The int result is returned directly, with no
				// conversion.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("rsa_encryptedLen.(JLcom/galvivo/crypto/foundation/PublicKey;I)I", this, __args);
			} finally {
				// Keeps the managed key peer reachable until the JNI call has finished, so its
				// Java handle cannot be released while Java is still using it.
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Connector named by the Register attribute on Rsa_exportPrivateKey. It builds the
		/// delegate once, stores it in the static field and returns the same instance on later
		/// calls. The delegate type matches the `n_` method: JNI env and instance pointers, a long,
		/// an object reference, and an object result.
		/// </summary>
		static Delegate GetRsa_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			// CreateDelegate wraps the `n_` method so the runtime handles exceptions thrown in
			// managed code instead of letting them unwind into native frames.
			if (cb_rsa_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_rsa_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Rsa_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_rsa_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Entry point used when Java calls rsa_exportPrivateKey on an instance whose managed type
		/// overrides it. It turns the raw handles into managed objects, calls the virtual method
		/// and hands the result back as a JNI handle.
		/// </summary>
		static IntPtr n_Rsa_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			// DoNotTransfer because the incoming `this` and argument references belong to the JNI
			// caller; the managed wrappers must not delete them.
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the returned object, or a null
			// handle if the override returns null.
			return JNIEnv.ToLocalJniHandle (__this.Rsa_exportPrivateKey (p0, p1));
		}

		/// <summary>
		/// Asks Java to export the given key into a RawPrivateKey and returns the wrapped result.
		/// </summary>
		[Register ("rsa_exportPrivateKey", "(JLcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;", "GetRsa_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPrivateKey Rsa_exportPrivateKey (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("rsa_exportPrivateKey.(JLcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;", this, __args);
				// TransferLocalRef makes the returned wrapper own the local reference Java
				// returned, so that reference is released through the wrapper rather than leaking
				// in the current JNI frame.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Connector for Rsa_exportPublicKey; built on first request and cached in its static
		/// field, just like the private-key exporter's connector.
		/// </summary>
		static Delegate GetRsa_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_rsa_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_rsa_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Rsa_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_);
			return cb_rsa_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Java-to-managed bridge for rsa_exportPublicKey: wraps the handles without taking
		/// ownership, calls the override and returns a fresh local reference.
		/// </summary>
		static IntPtr n_Rsa_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Rsa_exportPublicKey (p0, p1));
		}

		/// <summary>
		/// The public-key counterpart of Rsa_exportPrivateKey. It sends the long and the key
		/// handle, then wraps the returned RawPublicKey and takes ownership of its local reference.
		/// </summary>
		[Register ("rsa_exportPublicKey", "(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;", "GetRsa_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPublicKey Rsa_exportPublicKey (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("rsa_exportPublicKey.(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Connector for Rsa_generateEphemeralKey. It uses the same delegate shape as the exporters
		/// because the Java signature is also a long plus one object, returning an object.
		/// </summary>
		static Delegate GetRsa_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_Handler ()
		{
			if (cb_rsa_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_ == null)
				cb_rsa_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Rsa_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_);
			return cb_rsa_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_;
		}

		/// <summary>
		/// Converts the incoming Key handle to an IKey wrapper and returns the override's
		/// IPrivateKey result to Java as a local reference.
		/// </summary>
		static IntPtr n_Rsa_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Rsa_generateEphemeralKey (p0, p1));
		}

		/// <summary>
		/// Sends a long and an IKey to Java's rsa_generateEphemeralKey and wraps the PrivateKey it
		/// returns. A null key is passed on as a Java null; this method does no check of its own.
		/// </summary>
		[Register ("rsa_generateEphemeralKey", "(JLcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetRsa_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey Rsa_generateEphemeralKey (long p0, global::Com.Galvivo.Crypto.Foundation.IKey p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("rsa_generateEphemeralKey.(JLcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The delegate type differs from its neighbours: the `(JI)` signature takes a long and an
		/// int, with no object arguments, and still returns an object.
		/// </summary>
		static Delegate GetRsa_generateKey_JIHandler ()
		{
			if (cb_rsa_generateKey_JI == null)
				cb_rsa_generateKey_JI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJI_L) n_Rsa_generateKey_JI);
			return cb_rsa_generateKey_JI;
		}

		/// <summary>
		/// No argument needs converting from a handle; only the instance is looked up before the
		/// override is called.
		/// </summary>
		static IntPtr n_Rsa_generateKey_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Rsa_generateKey (p0, p1));
		}

		/// <summary>
		/// Calls rsa_generateKey with a long and an int and returns the PrivateKey Java creates.
		/// The int is passed on unchecked, so any range rule is applied only on the Java side.
		/// </summary>
		[Register ("rsa_generateKey", "(JI)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetRsa_generateKey_JIHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey Rsa_generateKey (long p0, int p1)
		{
			const string __id = "rsa_generateKey.(JI)Lcom/galvivo/crypto/foundation/PrivateKey;";
			// The finally block is empty because both arguments are primitives, and no managed
			// peer needs to be kept alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Connector for Rsa_importPrivateKey, cached after its first creation.
		/// </summary>
		static Delegate GetRsa_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
		{
			if (cb_rsa_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
				cb_rsa_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Rsa_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_);
			return cb_rsa_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
		}

		/// <summary>
		/// Wraps the incoming RawPrivateKey handle without taking ownership and passes it to the
		/// managed override.
		/// </summary>
		static IntPtr n_Rsa_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Rsa_importPrivateKey (p0, p1));
		}

		/// <summary>
		/// The inverse of Rsa_exportPrivateKey in types: it takes a RawPrivateKey and returns an
		/// IPrivateKey from Java.
		/// </summary>
		[Register ("rsa_importPrivateKey", "(JLcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetRsa_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey Rsa_importPrivateKey (long p0, global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// RawPrivateKey is a class, not an interface. Casting to object makes the null
				// test a plain reference comparison, whatever equality operators the class
				// declares.
				__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("rsa_importPrivateKey.(JLcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Connector for Rsa_importPublicKey, created once and then reused.
		/// </summary>
		static Delegate GetRsa_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
		{
			if (cb_rsa_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ == null)
				cb_rsa_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Rsa_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_);
			return cb_rsa_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
		}

		/// <summary>
		/// Bridges a Java call of rsa_importPublicKey to the managed override. The RawPublicKey
		/// wrapper does not take ownership of the caller's reference.
		/// </summary>
		static IntPtr n_Rsa_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Rsa_importPublicKey (p0, p1));
		}

		/// <summary>
		/// Sends a RawPublicKey to Java's rsa_importPublicKey and wraps the returned PublicKey;
		/// this mirrors Rsa_importPrivateKey.
		/// </summary>
		[Register ("rsa_importPublicKey", "(JLcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;", "GetRsa_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey Rsa_importPublicKey (long p0, global::Com.Galvivo.Crypto.Foundation.RawPublicKey p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// The same object-cast null test as in Rsa_importPrivateKey; a null raw key
				// reaches Java as a null reference.
				__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("rsa_importPublicKey.(JLcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Connector for Rsa_new. Its delegate takes only the JNI env and instance pointers and
		/// returns a long, matching the `()J` signature.
		/// </summary>
		static Delegate GetRsa_newHandler ()
		{
			if (cb_rsa_new == null)
				cb_rsa_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Rsa_new);
			return cb_rsa_new;
		}

		/// <summary>
		/// Java-to-managed bridge for rsa_new; the long from the override goes straight back to
		/// Java.
		/// </summary>
		static long n_Rsa_new (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Rsa_new ();
		}

		/// <summary>
		/// Calls Java's rsa_new with no arguments and returns the long it produces. That value has
		/// the same type as the first argument of every other method here.
		/// </summary>
		[Register ("rsa_new", "()J", "GetRsa_newHandler")]
		public virtual unsafe long Rsa_new ()
		{
			const string __id = "rsa_new.()J";
			try {
				// A null argument pointer is passed because the `()J` signature declares no
				// parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Connector for Rsa_setRandom; its delegate returns void, matching the V in the signature.
		/// </summary>
		static Delegate GetRsa_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_rsa_setRandom_JLcom_galvivo_crypto_foundation_Random_ == null)
				cb_rsa_setRandom_JLcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Rsa_setRandom_JLcom_galvivo_crypto_foundation_Random_);
			return cb_rsa_setRandom_JLcom_galvivo_crypto_foundation_Random_;
		}

		/// <summary>
		/// Converts the Random handle to an IRandom wrapper without taking ownership, then calls
		/// the override; nothing is returned to Java.
		/// </summary>
		static void n_Rsa_setRandom_JLcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IRandom p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Rsa_setRandom (p0, p1);
		}

		/// <summary>
		/// Hands a long and an IRandom to Java's rsa_setRandom. A null random is passed as a Java
		/// null, and this wrapper does not reject it.
		/// </summary>
		[Register ("rsa_setRandom", "(JLcom/galvivo/crypto/foundation/Random;)V", "GetRsa_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe void Rsa_setRandom (long p0, global::Com.Galvivo.Crypto.Foundation.IRandom p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// A void invocation: the result is only the effect on the Java side, and any Java
				// exception surfaces through the JNI call.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("rsa_setRandom.(JLcom/galvivo/crypto/foundation/Random;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Connector for Rsa_setupDefaults, whose delegate takes only the long and returns void.
		/// </summary>
		static Delegate GetRsa_setupDefaults_JHandler ()
		{
			if (cb_rsa_setupDefaults_J == null)
				cb_rsa_setupDefaults_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Rsa_setupDefaults_J);
			return cb_rsa_setupDefaults_J;
		}

		/// <summary>
		/// Passes the long from Java straight to the managed override.
		/// </summary>
		static void n_Rsa_setupDefaults_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Rsa_setupDefaults (p0);
		}

		/// <summary>
		/// Calls rsa_setupDefaults with the single long argument. The empty finally has no peer to
		/// keep alive because the only argument is a primitive.
		/// </summary>
		[Register ("rsa_setupDefaults", "(J)V", "GetRsa_setupDefaults_JHandler")]
		public virtual unsafe void Rsa_setupDefaults (long p0)
		{
			const string __id = "rsa_setupDefaults.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Connector for Rsa_signHash. Its delegate takes a long and three references (key, AlgId
		/// and the byte array) and returns a reference to the signature array.
		/// </summary>
		static Delegate GetRsa_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler ()
		{
			if (cb_rsa_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB == null)
				cb_rsa_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLLL_L) n_Rsa_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB);
			return cb_rsa_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
		}

		/// <summary>
		/// Bridges a Java call of rsa_signHash into a managed override, which means the byte array
		/// has to be copied in both directions.
		/// </summary>
		static IntPtr n_Rsa_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p2, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java byte array into a new managed array, so the override works
			// on a copy and not on Java's memory.
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override's byte[] result is copied into a new Java array, and its handle is what
			// Java receives.
			IntPtr __ret = JNIEnv.NewArray (__this.Rsa_signHash (p0, p1, p2, p3));
			// Copies the managed array back into the Java array, so any in-place changes the
			// override made to the hash buffer reach the Java caller. A null input is skipped.
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}

		/// <summary>
		/// Signs the hash in p3 with key p1 and algorithm p2 on the Java side, returning the
		/// signature bytes as a new managed array.
		/// </summary>
		[Register ("rsa_signHash", "(JLcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/AlgId;[B)[B", "GetRsa_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler")]
		public virtual unsafe byte[] Rsa_signHash (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1, global::Com.Galvivo.Crypto.Foundation.AlgId p2, byte[] p3)
		{
			// The managed bytes are copied into a new Java array before the try, so the finally
			// block can copy back and free it even if the call throws.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((object) p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (native_p3);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("rsa_signHash.(JLcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/AlgId;[B)[B", this, __args);
				// The Java result array is copied into a managed byte[], and its local reference
				// is released through the TransferLocalRef ownership.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Copies Java's view of the hash back into the caller's array, then deletes the
				// local reference created above. Both steps run only when an input array was
				// given.
				if (p3 != null) {
					JNIEnv.CopyArray (native_p3, p3);
					JNIEnv.DeleteLocalRef (native_p3);
				}
				// Keeps all three managed inputs reachable until the JNI call and the copy-back
				// have finished.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}

		static Delegate GetRsa_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_rsa_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_rsa_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_Rsa_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_rsa_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// The int from the override needs no marshalling and is returned to Java as is.
		/// </summary>
		static int n_Rsa_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.Rsa_signatureLen (p0, p1);
		}

		/// <summary>
		/// Asks Java for an int computed from the long and the private key; the value is returned
		/// without conversion.
		/// </summary>
		[Register ("rsa_signatureLen", "(JLcom/galvivo/crypto/foundation/PrivateKey;)I", "GetRsa_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe int Rsa_signatureLen (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("rsa_signatureLen.(JLcom/galvivo/crypto/foundation/PrivateKey;)I", this, __args);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Connector for Rsa_verifyHash. Its delegate takes a long and four references and returns
		/// a boolean, matching the Z result in the signature.
		/// </summary>
		static Delegate GetRsa_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayBHandler ()
		{
			if (cb_rsa_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB == null)
				cb_rsa_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLLLL_Z) n_Rsa_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB);
			return cb_rsa_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB;
		}

		/// <summary>
		/// Bridges a Java call of rsa_verifyHash to a managed override, copying both byte arrays
		/// into managed form and back afterwards.
		/// </summary>
		static bool n_Rsa_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Each Java array is copied into its own managed array; a null handle yields no array,
			// and the copy-back further down then skips it.
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p4 = (byte[]) JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result is stored first so that both arrays can be copied back to Java before it
			// is returned.
			bool __ret = __this.Rsa_verifyHash (p0, p1, p2, p3, p4);
			// Writes any changes the override made to either array back into the matching Java
			// array.
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			if (p4 != null)
				JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}

		/// <summary>
		/// Checks, on the Java side, the hash in p3 against p4 using public key p1 and algorithm
		/// p2, and returns the boolean Java reports.
		/// </summary>
		[Register ("rsa_verifyHash", "(JLcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/AlgId;[B[B)Z", "GetRsa_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayBHandler")]
		public virtual unsafe bool Rsa_verifyHash (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1, global::Com.Galvivo.Crypto.Foundation.AlgId p2, byte[] p3, byte[] p4)
		{
			// Both byte arrays are copied into new Java arrays before the try, so the finally
			// block below can always reach their handles.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			IntPtr native_p4 = JNIEnv.NewArray (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((object) p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				// The boolean result is returned directly from the try; the finally block still
				// runs first and does the copy-back.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("rsa_verifyHash.(JLcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/AlgId;[B[B)Z", this, __args);
			} finally {
				// Each non-null input is refreshed from its Java copy and its local reference is
				// deleted, so one verification leaves no array references behind in the JNI frame.
				if (p3 != null) {
					JNIEnv.CopyArray (native_p3, p3);
					JNIEnv.DeleteLocalRef (native_p3);
				}
				if (p4 != null) {
					JNIEnv.CopyArray (native_p4, p4);
					JNIEnv.DeleteLocalRef (native_p4);
				}
				// All four managed inputs stay reachable until the Java call and the array
				// copy-back are done.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
				global::System.GC.KeepAlive (p4);
			}
		}

		/// <summary>
		/// Connector for the saltedKdfAlgInfo_algId method: a long in and an object out. It is
		/// created lazily and cached in its static field, the same way as the RSA connectors.
		/// </summary>
		static Delegate GetSaltedKdfAlgInfo_algId_JHandler ()
		{
			if (cb_saltedKdfAlgInfo_algId_J == null)
				cb_saltedKdfAlgInfo_algId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_SaltedKdfAlgInfo_algId_J);
			return cb_saltedKdfAlgInfo_algId_J;
		}
	}
}
