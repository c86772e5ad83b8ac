/*
 * Exposes Java instance methods of the foundation JNI class to .NET, one round5 operation or
 * rsaPrivateKey operation per member, and lets Java call back into managed overrides. Each public
 * virtual method packs its arguments into a stack array of JniArgumentValue and invokes the Java
 * method by a name-plus-signature key through _members. It then turns the returned handle into a
 * managed wrapper, array or primitive. Each Get…Handler builds a delegate on first use and caches
 * it in a cb_ field, and the Register attribute names that handler. Each delegate wraps an n_
 * method that turns raw JNI handles back into managed objects and calls the virtual method, so a
 * managed subclass override runs when Java calls in. No member keeps per-call state beyond those
 * cached delegates.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	public partial class FoundationJNI : global::Java.Lang.Object {
		/// <summary>
		/// The attribute ties this method to the Java method round5_generateKey with the JNI
		/// signature (long, AlgId) returning PrivateKey, and names the handler used for
		/// Java-to-managed calls. If the name or signature no longer matches the Java class, the
		/// lookup by __id fails when the method is called.
		/// </summary>
		[Register ("round5_generateKey", "(JLcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetRound5_generateKey_JLcom_galvivo_crypto_foundation_AlgId_Handler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IPrivateKey Round5_generateKey (long p0, global::Com.Galvivo.Crypto.Foundation.AlgId p1)
		{
			// The key is the Java method name and JNI signature joined by a dot; _members uses it
			// to find and cache the Java method ID.
			const string __id = "round5_generateKey.(JLcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/PrivateKey;";
			try {
				// Two slots, one per argument in signature order: the long first, then the AlgId
				// reference; the stack array lasts only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null AlgId is sent as a zero handle, which Java sees as null.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Virtual dispatch happens on the Java side, so a Java subclass override of
				// round5_generateKey is honoured.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the local reference from the call to the returned
				// wrapper, so no separate DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p1 reachable until the Java call has returned, so its finalizer cannot
				// release the handle that was passed in mid-call.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Called when the Java type is registered; the first call builds the delegate and later
		/// calls return the cached one.
		/// </summary>
		static Delegate GetRound5_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
		{
			// The null check makes creation lazy but is not locked, so two threads racing here may
			// each build a delegate; either one works.
			if (cb_round5_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
				cb_round5_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJL_L (n_Round5_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_));
			return cb_round5_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
		}

		/// <summary>
		/// Entry point when Java calls round5_importPrivateKey on a managed peer: jnienv and
		/// native__this come from JNI, p0 stays a plain long and native_p1 is a raw object handle.
		/// </summary>
		static IntPtr n_Round5_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			// DoNotTransfer because JNI still owns these handles for the length of the callback;
			// the wrapper must not delete them.
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual method, so a managed override runs; without one this goes back
			// into the Java method through Round5_importPrivateKey.
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey __ret = __this.Round5_importPrivateKey (p0, p1);
			// The managed result is turned into a new local reference for Java to receive; a null
			// result gives a zero handle.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[Register ("round5_importPrivateKey", "(JLcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetRound5_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IPrivateKey Round5_importPrivateKey (long p0, global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p1)
		{
			// Same call pattern as Round5_generateKey, but for the RawPrivateKey import.
			const string __id = "round5_importPrivateKey.(JLcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the callback delegate for round5_importPublicKey, the same way
		/// as the other handlers.
		/// </summary>
		static Delegate GetRound5_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
		{
			if (cb_round5_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ == null)
				cb_round5_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJL_L (n_Round5_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_));
			return cb_round5_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
		}

		/// <summary>
		/// Unwraps the RawPublicKey handle and forwards to the managed Round5_importPublicKey; the
		/// IPublicKey result goes back as a local reference.
		/// </summary>
		static IntPtr n_Round5_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPublicKey __ret = __this.Round5_importPublicKey (p0, p1);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds round5_importPublicKey (long, RawPublicKey) returning PublicKey.
		/// </summary>
		[Register ("round5_importPublicKey", "(JLcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;", "GetRound5_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IPublicKey Round5_importPublicKey (long p0, global::Com.Galvivo.Crypto.Foundation.RawPublicKey p1)
		{
			const string __id = "round5_importPublicKey.(JLcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// Reads Handle straight from p1; a null RawPublicKey becomes a zero handle.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The cached delegate type here carries two object handles, for the byte array and the
		/// PrivateKey, after the long.
		/// </summary>
		static Delegate GetRound5_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_round5_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_round5_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJLL_L (n_Round5_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_));
			return cb_round5_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Entry point when Java calls round5_kemDecapsulate with a byte array and a PrivateKey.
		/// </summary>
		static IntPtr n_Round5_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java byte array into a new managed array, so managed code works on a copy
			// and not on Java memory.
			byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// The managed result array is copied into a new Java array whose handle is returned to
			// Java.
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray (__this.Round5_kemDecapsulate (p0, p1, p2));
			// Writes the managed copy back into the Java array, so any change the managed method
			// made to p1 reaches the Java caller; a null p1 skips the copy.
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds round5_kemDecapsulate (long, byte[], PrivateKey) returning byte[]; both reference
		/// arguments and the result may be null.
		/// </summary>
		[Register ("round5_kemDecapsulate", "(J[BLcom/galvivo/crypto/foundation/PrivateKey;)[B", "GetRound5_kemDecapsulate_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public unsafe virtual byte[]? Round5_kemDecapsulate (long p0, byte[]? p1, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p2)
		{
			const string __id = "round5_kemDecapsulate.(J[BLcom/galvivo/crypto/foundation/PrivateKey;)[B";
			// The managed array is copied into a new Java array before the call, so Java reads a
			// snapshot of p1 taken at this point.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The cast lets an IPrivateKey implemented by a Java.Lang.Object pass its handle;
				// a null p2 becomes a zero handle.
				__args [2] = new JniArgumentValue (((global::Java.Lang.Object?) p2)?.Handle ?? IntPtr.Zero);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java byte[] is copied into a new managed array and its local
				// reference is taken over by GetArray.
				return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Runs even when the Java call throws, so the temporary Java array is always
				// cleaned up when one was made.
				if (p1 != null) {
					// Copies Java's view of the array back into p1, so any change Java made to the
					// input buffer shows up in the caller's array.
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					// Frees the local reference made by NewArray; without this, repeated calls
					// would pile up local references in this JNI frame.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps both managed arguments reachable until the Java call and the copy-back are
				// done.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the callback delegate for round5_kemEncapsulate.
		/// </summary>
		static Delegate GetRound5_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_round5_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_round5_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJL_L (n_Round5_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_));
			return cb_round5_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Entry point when Java calls round5_kemEncapsulate; returns a KemKemEncapsulateResult as
		/// a new local reference.
		/// </summary>
		static IntPtr n_Round5_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.KemKemEncapsulateResult __ret = __this.Round5_kemEncapsulate (p0, p1);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds round5_kemEncapsulate (long, PublicKey) returning KemKemEncapsulateResult, a
		/// concrete class and not an interface.
		/// </summary>
		[Register ("round5_kemEncapsulate", "(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/KemKemEncapsulateResult;", "GetRound5_kemEncapsulate_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.KemKemEncapsulateResult Round5_kemEncapsulate (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1)
		{
			const string __id = "round5_kemEncapsulate.(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/KemKemEncapsulateResult;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (((global::Java.Lang.Object?) p1)?.Handle ?? IntPtr.Zero);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The ! only silences the nullability warning; it adds no runtime check on the
				// returned wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KemKemEncapsulateResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The cached delegate here returns a JNI int, so the callback below returns int directly
		/// with no handle conversion.
		/// </summary>
		static Delegate GetRound5_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_round5_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_round5_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJL_I (n_Round5_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_));
			return cb_round5_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Entry point when Java calls round5_kemEncapsulatedKeyLen; the int result goes back to
		/// Java unchanged.
		/// </summary>
		static int n_Round5_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Round5_kemEncapsulatedKeyLen (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds round5_kemEncapsulatedKeyLen (long, PublicKey) returning int.
		/// </summary>
		[Register ("round5_kemEncapsulatedKeyLen", "(JLcom/galvivo/crypto/foundation/PublicKey;)I", "GetRound5_kemEncapsulatedKeyLen_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public unsafe virtual int Round5_kemEncapsulatedKeyLen (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1)
		{
			const string __id = "round5_kemEncapsulatedKeyLen.(JLcom/galvivo/crypto/foundation/PublicKey;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (((global::Java.Lang.Object?) p1)?.Handle ?? IntPtr.Zero);
				// The Int32 invoke variant returns the Java int as a C# int, so there is no handle
				// to convert or release.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the callback delegate for round5_kemSharedKeyLen.
		/// </summary>
		static Delegate GetRound5_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_Handler ()
		{
			if (cb_round5_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_ == null)
				cb_round5_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJL_I (n_Round5_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_));
			return cb_round5_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_;
		}

		/// <summary>
		/// Entry point when Java calls round5_kemSharedKeyLen; the key argument is unwrapped as the
		/// general IKey type.
		/// </summary>
		static int n_Round5_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Round5_kemSharedKeyLen (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds round5_kemSharedKeyLen (long, Key) returning int; it takes Key, not PrivateKey or
		/// PublicKey, so either kind of key wrapper whose Java class implements Key can be passed.
		/// </summary>
		[Register ("round5_kemSharedKeyLen", "(JLcom/galvivo/crypto/foundation/Key;)I", "GetRound5_kemSharedKeyLen_JLcom_galvivo_crypto_foundation_Key_Handler")]
		public unsafe virtual int Round5_kemSharedKeyLen (long p0, global::Com.Galvivo.Crypto.Foundation.IKey p1)
		{
			const string __id = "round5_kemSharedKeyLen.(JLcom/galvivo/crypto/foundation/Key;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (((global::Java.Lang.Object?) p1)?.Handle ?? IntPtr.Zero);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the callback delegate for round5_new, which takes no arguments
		/// and returns a long.
		/// </summary>
		static Delegate GetRound5_newHandler ()
		{
			if (cb_round5_new == null)
				cb_round5_new = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_Round5_new));
			return cb_round5_new;
		}

		/// <summary>
		/// Entry point when Java calls round5_new; passes the managed long result straight back.
		/// </summary>
		static long n_Round5_new (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			long __ret = __this.Round5_new ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds round5_new ()J, the only round5 method here with no parameters; the round5 methods
		/// above all take a long as their first argument.
		/// </summary>
		[Register ("round5_new", "()J", "GetRound5_newHandler")]
		public unsafe virtual long Round5_new ()
		{
			const string __id = "round5_new.()J";
			// No arguments, so null is passed in place of an argument array and nothing needs
			// KeepAlive or a finally block.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the callback delegate for round5_setRandom, which returns
		/// void.
		/// </summary>
		static Delegate GetRound5_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_round5_setRandom_JLcom_galvivo_crypto_foundation_Random_ == null)
				cb_round5_setRandom_JLcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJL_V (n_Round5_setRandom_JLcom_galvivo_crypto_foundation_Random_));
			return cb_round5_setRandom_JLcom_galvivo_crypto_foundation_Random_;
		}

		/// <summary>
		/// Entry point when Java calls round5_setRandom; unwraps the Random handle and forwards it
		/// with p0.
		/// </summary>
		static void n_Round5_setRandom_JLcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IRandom p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.Round5_setRandom (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds round5_setRandom (long, Random) returning void.
		/// </summary>
		[Register ("round5_setRandom", "(JLcom/galvivo/crypto/foundation/Random;)V", "GetRound5_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler")]
		public unsafe virtual void Round5_setRandom (long p0, global::Com.Galvivo.Crypto.Foundation.IRandom p1)
		{
			const string __id = "round5_setRandom.(JLcom/galvivo/crypto/foundation/Random;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null IRandom is sent to Java as null; any check on that is up to the Java
				// method.
				__args [1] = new JniArgumentValue (((global::Java.Lang.Object?) p1)?.Handle ?? IntPtr.Zero);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the callback delegate for round5_setupDefaults.
		/// </summary>
		static Delegate GetRound5_setupDefaults_JHandler ()
		{
			if (cb_round5_setupDefaults_J == null)
				cb_round5_setupDefaults_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_Round5_setupDefaults_J));
			return cb_round5_setupDefaults_J;
		}

		/// <summary>
		/// Entry point when Java calls round5_setupDefaults with only a long.
		/// </summary>
		static void n_Round5_setupDefaults_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Round5_setupDefaults (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds round5_setupDefaults (long) returning void.
		/// </summary>
		[Register ("round5_setupDefaults", "(J)V", "GetRound5_setupDefaults_JHandler")]
		public unsafe virtual void Round5_setupDefaults (long p0)
		{
			const string __id = "round5_setupDefaults.(J)V";
			// Only a primitive argument, so there is no object handle to keep alive and no
			// try/finally.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the callback delegate for rsaPrivateKey_algId.
		/// </summary>
		static Delegate GetRsaPrivateKey_algId_JHandler ()
		{
			if (cb_rsaPrivateKey_algId_J == null)
				cb_rsaPrivateKey_algId_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_L (n_RsaPrivateKey_algId_J));
			return cb_rsaPrivateKey_algId_J;
		}

		/// <summary>
		/// Entry point when Java calls rsaPrivateKey_algId; the managed AlgId result goes back as a
		/// new local reference.
		/// </summary>
		static IntPtr n_RsaPrivateKey_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.AlgId __ret = __this.RsaPrivateKey_algId (p0);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds rsaPrivateKey_algId (long) returning AlgId; like the other rsaPrivateKey members
		/// here, it takes just the long.
		/// </summary>
		[Register ("rsaPrivateKey_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetRsaPrivateKey_algId_JHandler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.AlgId RsaPrivateKey_algId (long p0)
		{
			const string __id = "rsaPrivateKey_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The local reference returned by Java is taken over by the AlgId wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the callback delegate for rsaPrivateKey_algInfo.
		/// </summary>
		static Delegate GetRsaPrivateKey_algInfo_JHandler ()
		{
			if (cb_rsaPrivateKey_algInfo_J == null)
				cb_rsaPrivateKey_algInfo_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_L (n_RsaPrivateKey_algInfo_J));
			return cb_rsaPrivateKey_algInfo_J;
		}

		/// <summary>
		/// Entry point when Java calls rsaPrivateKey_algInfo; returns the IAlgInfo as a local
		/// reference.
		/// </summary>
		static IntPtr n_RsaPrivateKey_algInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IAlgInfo __ret = __this.RsaPrivateKey_algInfo (p0);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds rsaPrivateKey_algInfo (long) returning AlgInfo, surfaced as the IAlgInfo
		/// interface.
		/// </summary>
		[Register ("rsaPrivateKey_algInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetRsaPrivateKey_algInfo_JHandler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IAlgInfo RsaPrivateKey_algInfo (long p0)
		{
			const string __id = "rsaPrivateKey_algInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the callback delegate for rsaPrivateKey_bitlen.
		/// </summary>
		static Delegate GetRsaPrivateKey_bitlen_JHandler ()
		{
			if (cb_rsaPrivateKey_bitlen_J == null)
				cb_rsaPrivateKey_bitlen_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_I (n_RsaPrivateKey_bitlen_J));
			return cb_rsaPrivateKey_bitlen_J;
		}

		/// <summary>
		/// Entry point when Java calls rsaPrivateKey_bitlen; the int passes through unchanged.
		/// </summary>
		static int n_RsaPrivateKey_bitlen_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.RsaPrivateKey_bitlen (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds rsaPrivateKey_bitlen (long) returning int.
		/// </summary>
		[Register ("rsaPrivateKey_bitlen", "(J)I", "GetRsaPrivateKey_bitlen_JHandler")]
		public unsafe virtual int RsaPrivateKey_bitlen (long p0)
		{
			const string __id = "rsaPrivateKey_bitlen.(J)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the callback delegate for rsaPrivateKey_close.
		/// </summary>
		static Delegate GetRsaPrivateKey_close_JHandler ()
		{
			if (cb_rsaPrivateKey_close_J == null)
				cb_rsaPrivateKey_close_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_RsaPrivateKey_close_J));
			return cb_rsaPrivateKey_close_J;
		}

		/// <summary>
		/// Entry point when Java calls rsaPrivateKey_close; forwards p0 to the managed method.
		/// </summary>
		static void n_RsaPrivateKey_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RsaPrivateKey_close (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds rsaPrivateKey_close (long) returning void.
		/// </summary>
		[Register ("rsaPrivateKey_close", "(J)V", "GetRsaPrivateKey_close_JHandler")]
		public unsafe virtual void RsaPrivateKey_close (long p0)
		{
			const string __id = "rsaPrivateKey_close.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the callback delegate for rsaPrivateKey_extractPublicKey.
		/// </summary>
		static Delegate GetRsaPrivateKey_extractPublicKey_JHandler ()
		{
			if (cb_rsaPrivateKey_extractPublicKey_J == null)
				cb_rsaPrivateKey_extractPublicKey_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_L (n_RsaPrivateKey_extractPublicKey_J));
			return cb_rsaPrivateKey_extractPublicKey_J;
		}

		/// <summary>
		/// Entry point when Java calls rsaPrivateKey_extractPublicKey; the IPublicKey result goes
		/// back as a local reference.
		/// </summary>
		static IntPtr n_RsaPrivateKey_extractPublicKey_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPublicKey __ret = __this.RsaPrivateKey_extractPublicKey (p0);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds rsaPrivateKey_extractPublicKey (long) returning PublicKey.
		/// </summary>
		[Register ("rsaPrivateKey_extractPublicKey", "(J)Lcom/galvivo/crypto/foundation/PublicKey;", "GetRsaPrivateKey_extractPublicKey_JHandler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IPublicKey RsaPrivateKey_extractPublicKey (long p0)
		{
			const string __id = "rsaPrivateKey_extractPublicKey.(J)Lcom/galvivo/crypto/foundation/PublicKey;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the callback delegate for rsaPrivateKey_isValid, whose
		/// delegate type returns a JNI boolean.
		/// </summary>
		static Delegate GetRsaPrivateKey_isValid_JHandler ()
		{
			if (cb_rsaPrivateKey_isValid_J == null)
				cb_rsaPrivateKey_isValid_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_Z (n_RsaPrivateKey_isValid_J));
			return cb_rsaPrivateKey_isValid_J;
		}

		/// <summary>
		/// Entry point when Java calls rsaPrivateKey_isValid; the bool result passes through
		/// unchanged.
		/// </summary>
		static bool n_RsaPrivateKey_isValid_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.RsaPrivateKey_isValid (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds rsaPrivateKey_isValid (long) returning boolean.
		/// </summary>
		[Register ("rsaPrivateKey_isValid", "(J)Z", "GetRsaPrivateKey_isValid_JHandler")]
		public unsafe virtual bool RsaPrivateKey_isValid (long p0)
		{
			const string __id = "rsaPrivateKey_isValid.(J)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The Boolean invoke variant turns the JNI boolean into a C# bool.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the callback delegate for rsaPrivateKey_len.
		/// </summary>
		static Delegate GetRsaPrivateKey_len_JHandler ()
		{
			if (cb_rsaPrivateKey_len_J == null)
				cb_rsaPrivateKey_len_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_I (n_RsaPrivateKey_len_J));
			return cb_rsaPrivateKey_len_J;
		}

		/// <summary>
		/// Entry point when Java calls rsaPrivateKey_len; the int passes through unchanged.
		/// </summary>
		static int n_RsaPrivateKey_len_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.RsaPrivateKey_len (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds rsaPrivateKey_len (long) returning int, the same shape as rsaPrivateKey_bitlen.
		/// </summary>
		[Register ("rsaPrivateKey_len", "(J)I", "GetRsaPrivateKey_len_JHandler")]
		public unsafe virtual int RsaPrivateKey_len (long p0)
		{
			const string __id = "rsaPrivateKey_len.(J)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the callback delegate for rsaPrivateKey_new, shaped like
		/// round5_new: no arguments, long result.
		/// </summary>
		static Delegate GetRsaPrivateKey_newHandler ()
		{
			if (cb_rsaPrivateKey_new == null)
				cb_rsaPrivateKey_new = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_RsaPrivateKey_new));
			return cb_rsaPrivateKey_new;
		}

		/// <summary>
		/// Entry point when Java calls rsaPrivateKey_new; it forwards to the managed
		/// RsaPrivateKey_new and returns its long to Java.
		/// </summary>
		static long n_RsaPrivateKey_new (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			long __ret = __this.RsaPrivateKey_new ();
			return __ret;
		}
#pragma warning restore 0169
	}
}
