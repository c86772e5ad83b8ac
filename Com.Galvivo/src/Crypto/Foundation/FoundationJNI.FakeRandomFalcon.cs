/*
 * Connects the fakeRandom_* and falcon_* instance methods of a Java peer class to managed code in
 * both directions. A managed caller uses the public virtual methods. Each one packs its arguments
 * into JNI argument values and invokes the Java method by name and signature. A call from Java
 * lands on a static n_ method, which is reached through a delegate that a Get...Handler method
 * creates once and caches. That method finds the managed peer and calls the same virtual method,
 * so a managed override runs. Every method passes its long first argument through unchanged, and
 * byte arrays and key objects are converted at the boundary.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Com.Galvivo.Crypto.Foundation
{
	public partial class FoundationJNI : global::Java.Lang.Object {

		/// <summary>
		/// Entry point for a Java call to fakeRandom_new. It finds the managed peer for
		/// native__this and returns the long from FakeRandom_new as is. DoNotTransfer leaves the
		/// Java caller owning its reference to the object.
		/// </summary>
		static long n_FakeRandom_new (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.FakeRandom_new ();
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for the Java-to-managed fakeRandom_random path on first use and
		/// keeps it in a static field. Later lookups return the same delegate instead of wrapping
		/// n_FakeRandom_random_JI again.
		/// </summary>
		static Delegate GetFakeRandom_random_JIHandler ()
		{
			// A null field means no delegate has been built yet. Once it is set, this check skips
			// creation on every later call.
			if (cb_fakeRandom_random_JI == null)
				cb_fakeRandom_random_JI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJI_L) n_FakeRandom_random_JI);
			return cb_fakeRandom_random_JI;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java calls this with a long and an int. The byte[] from the managed method goes back to
		/// Java as the handle of a new Java array.
		/// </summary>
		static IntPtr n_FakeRandom_random_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			// JNIEnv.NewArray copies the managed bytes into a fresh Java byte array. Later changes
			// to the managed array are not seen by the Java caller.
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.FakeRandom_random (p0, p1));
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate that routes a Java fakeRandom_reseed call to
		/// n_FakeRandom_reseed_J, following the same build-once pattern as the other handlers.
		/// </summary>
		static Delegate GetFakeRandom_reseed_JHandler ()
		{
			if (cb_fakeRandom_reseed_J == null)
				cb_fakeRandom_reseed_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_FakeRandom_reseed_J);
			return cb_fakeRandom_reseed_J;
		}

		/// <summary>
		/// Void entry point for a Java call. The long reaches the virtual FakeRandom_reseed
		/// unchanged.
		/// </summary>
		static void n_FakeRandom_reseed_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.FakeRandom_reseed (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate for the Java-to-managed path of
		/// fakeRandom_setupSourceByte.
		/// </summary>
		static Delegate GetFakeRandom_setupSourceByte_JBHandler ()
		{
			if (cb_fakeRandom_setupSourceByte_JB == null)
				cb_fakeRandom_setupSourceByte_JB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJB_V) n_FakeRandom_setupSourceByte_JB);
			return cb_fakeRandom_setupSourceByte_JB;
		}

		/// <summary>
		/// The Java byte arrives as an sbyte, because Java bytes are signed. For example, a Java
		/// value of -1 stays -1 here and is not 255.
		/// </summary>
		static void n_FakeRandom_setupSourceByte_JB (IntPtr jnienv, IntPtr native__this, long p0, sbyte p1)
		{
			global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.FakeRandom_setupSourceByte (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate for the Java-to-managed path of
		/// fakeRandom_setupSourceData, which takes a long and a byte array.
		/// </summary>
		static Delegate GetFakeRandom_setupSourceData_JarrayBHandler ()
		{
			if (cb_fakeRandom_setupSourceData_JarrayB == null)
				cb_fakeRandom_setupSourceData_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_FakeRandom_setupSourceData_JarrayB);
			return cb_fakeRandom_setupSourceData_JarrayB;
		}

		/// <summary>
		/// Handles an array argument in two directions. The Java array is copied into a managed
		/// byte[] before the call and copied back afterward, so anything the managed method writes
		/// into it is seen by the Java caller.
		/// </summary>
		static void n_FakeRandom_setupSourceData_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray makes a managed copy of the Java array's contents. DoNotTransfer leaves the
			// Java side owning native_p1, so it is not released here.
			byte[] p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed method works only on the copy p1, and native_p1 does not change during
			// this call.
			__this.FakeRandom_setupSourceData (p0, p1);
			// The write-back only happens when the Java side passed an array. With a null array
			// there is nothing to copy into.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate for a Java call to falcon_algId, which returns an
		/// object.
		/// </summary>
		static Delegate GetFalcon_algId_JHandler ()
		{
			if (cb_falcon_algId_J == null)
				cb_falcon_algId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Falcon_algId_J);
			return cb_falcon_algId_J;
		}

		/// <summary>
		/// Entry point for a Java call to falcon_algId. The AlgId from the managed method is
		/// returned to Java as a local reference.
		/// </summary>
		static IntPtr n_Falcon_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// ToLocalJniHandle gives Java a new local reference to the returned peer, so the JNI
			// call frame owns it and Java does not have to free it.
			return JNIEnv.ToLocalJniHandle ( global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Falcon_algId (p0));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate for a Java call to falcon_canSign with a long and a
		/// PrivateKey.
		/// </summary>
		static Delegate GetFalcon_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_falcon_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_falcon_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_Z) n_Falcon_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_falcon_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Turns the Java key reference into its managed IPrivateKey peer. It then returns the
		/// boolean from the virtual Falcon_canSign directly to Java.
		/// </summary>
		static bool n_Falcon_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetObject finds or creates the managed wrapper for native_p1 without taking
			// ownership of the reference.
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The result is kept in a local so the boolean goes back as the JNI return value of
			// this method.
			bool __ret = __this.Falcon_canSign (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate for a Java call to falcon_canVerify with a long and a
		/// PublicKey.
		/// </summary>
		static Delegate GetFalcon_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_falcon_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_falcon_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_Z) n_Falcon_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_);
			return cb_falcon_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Works the same way as the canSign entry point but for a public key. The Java reference
		/// becomes an IPublicKey peer before Falcon_canVerify runs.
		/// </summary>
		static bool n_Falcon_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.Falcon_canVerify (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate for a Java call to falcon_close.
		/// </summary>
		static Delegate GetFalcon_close_JHandler ()
		{
			if (cb_falcon_close_J == null)
				cb_falcon_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Falcon_close_J);
			return cb_falcon_close_J;
		}

		/// <summary>
		/// Void entry point that passes the long to the virtual Falcon_close.
		/// </summary>
		static void n_Falcon_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Falcon_close (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate for a Java call to falcon_exportPrivateKey.
		/// </summary>
		static Delegate GetFalcon_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_falcon_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_falcon_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Falcon_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_falcon_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Takes a Java PrivateKey reference and returns a RawPrivateKey to Java, wrapping each
		/// object at the boundary.
		/// </summary>
		static IntPtr n_Falcon_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is handed back as a new local reference that the JNI frame owns.
			return JNIEnv.ToLocalJniHandle (__this.Falcon_exportPrivateKey (p0, p1));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate for a Java call to falcon_exportPublicKey.
		/// </summary>
		static Delegate GetFalcon_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_falcon_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_falcon_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Falcon_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_);
			return cb_falcon_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Public-key counterpart of the export entry point above. A Java PublicKey goes in and a
		/// RawPublicKey comes back.
		/// </summary>
		static IntPtr n_Falcon_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Falcon_exportPublicKey (p0, p1));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate for a Java call to falcon_generateEphemeralKey, which
		/// takes a general Key.
		/// </summary>
		static Delegate GetFalcon_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_Handler ()
		{
			if (cb_falcon_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_ == null)
				cb_falcon_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Falcon_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_);
			return cb_falcon_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_;
		}

		/// <summary>
		/// Wraps the Java Key argument as IKey and passes the resulting private key back to Java as
		/// a local reference.
		/// </summary>
		static IntPtr n_Falcon_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Falcon_generateEphemeralKey (p0, p1));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate for a Java call to falcon_generateKey.
		/// </summary>
		static Delegate GetFalcon_generateKey_JHandler ()
		{
			if (cb_falcon_generateKey_J == null)
				cb_falcon_generateKey_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Falcon_generateKey_J);
			return cb_falcon_generateKey_J;
		}

		/// <summary>
		/// Entry point that takes a long and returns the private key from the managed method as a
		/// local JNI handle.
		/// </summary>
		static IntPtr n_Falcon_generateKey_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			return JNIEnv.ToLocalJniHandle ( global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Falcon_generateKey (p0));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate for a Java call to falcon_importPrivateKey.
		/// </summary>
		static Delegate GetFalcon_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
		{
			if (cb_falcon_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
				cb_falcon_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Falcon_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_);
			return cb_falcon_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
		}

		/// <summary>
		/// Turns a Java RawPrivateKey into its managed class peer, not an interface, and returns
		/// the imported key to Java.
		/// </summary>
		static IntPtr n_Falcon_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Falcon_importPrivateKey (p0, p1));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate for a Java call to falcon_importPublicKey.
		/// </summary>
		static Delegate GetFalcon_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
		{
			if (cb_falcon_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ == null)
				cb_falcon_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Falcon_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_);
			return cb_falcon_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
		}

		/// <summary>
		/// Turns a Java RawPublicKey into its managed peer and returns the imported public key as a
		/// local reference.
		/// </summary>
		static IntPtr n_Falcon_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Falcon_importPublicKey (p0, p1));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate for a Java call to falcon_new, which takes no arguments
		/// besides the JNI environment and the target object.
		/// </summary>
		static Delegate GetFalcon_newHandler ()
		{
			if (cb_falcon_new == null)
				cb_falcon_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Falcon_new);
			return cb_falcon_new;
		}

		/// <summary>
		/// Returns the long from the virtual Falcon_new to Java as is.
		/// </summary>
		static long n_Falcon_new (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Falcon_new ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate for a Java call to falcon_produceAlgInfo.
		/// </summary>
		static Delegate GetFalcon_produceAlgInfo_JHandler ()
		{
			if (cb_falcon_produceAlgInfo_J == null)
				cb_falcon_produceAlgInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Falcon_produceAlgInfo_J);
			return cb_falcon_produceAlgInfo_J;
		}

		/// <summary>
		/// Entry point that returns the AlgInfo from the managed method to Java as a local
		/// reference.
		/// </summary>
		static IntPtr n_Falcon_produceAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			return JNIEnv.ToLocalJniHandle ( global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Falcon_produceAlgInfo (p0));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate for a Java call to falcon_restoreAlgInfo, which takes a
		/// long and an AlgInfo and returns nothing.
		/// </summary>
		static Delegate GetFalcon_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_falcon_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_falcon_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Falcon_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_falcon_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
		}
#pragma warning restore 0169

		/// <summary>
		/// The Register attribute links this method to the Java name and JNI signature, and names
		/// the handler method used when Java calls back in. A managed override of this method is
		/// what the Java side then reaches.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("fakeRandom_new", "()J", "GetFakeRandom_newHandler")]
		public virtual unsafe long FakeRandom_new ()
		{
			// The id joins the Java method name and its JNI descriptor. Here "()J" means no
			// parameters and a Java long result.
			const string __id = "fakeRandom_new.()J";
			try {
				// A null argument pointer is passed because the signature has no parameters. The
				// virtual invoke dispatches to the Java override of the target object, if it has
				// one.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		[global::Android.Runtime.RegisterAttribute ("fakeRandom_random", "(JI)[B", "GetFakeRandom_random_JIHandler")]
		public virtual unsafe byte[]? FakeRandom_random (long p0, int p1)
		{
			// The descriptor must match the Java declaration exactly, or method lookup fails at
			// run time.
			const string __id = "fakeRandom_random.(JI)[B";

			// Two slots for the two Java parameters. They are allocated on the stack, so each call
			// makes no heap allocation for arguments.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets GetArray copy the Java bytes into a new managed array and
				// release the returned local reference. A null Java result gives null here.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Void call to Java fakeRandom_reseed with a single long, as the descriptor "(J)V" shows.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("fakeRandom_reseed", "(J)V", "GetFakeRandom_reseed_JHandler")]
		public virtual unsafe void FakeRandom_reseed (long p0)
		{
			const string __id = "fakeRandom_reseed.(J)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Calls Java fakeRandom_setupSourceByte. B in "(JB)V" is a signed Java byte, which is why
		/// the parameter is an sbyte.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("fakeRandom_setupSourceByte", "(JB)V", "GetFakeRandom_setupSourceByte_JBHandler")]
		public virtual unsafe void FakeRandom_setupSourceByte (long p0, sbyte p1)
		{
			const string __id = "fakeRandom_setupSourceByte.(JB)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			// A JniArgumentValue built from an sbyte holds it as a JNI byte, which keeps the sign.
			__args [1] = new JniArgumentValue (p1);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Passes a managed byte[] to Java fakeRandom_setupSourceData and copies the contents back
		/// afterward, so any changes the Java method makes to the array show up in p1.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("fakeRandom_setupSourceData", "(J[B)V", "GetFakeRandom_setupSourceData_JarrayBHandler")]
		public virtual unsafe void FakeRandom_setupSourceData (long p0, byte[]? p1)
		{
			const string __id = "fakeRandom_setupSourceData.(J[B)V";
			// Copies p1 into a new Java array before the call. The Java method only ever sees this
			// copy, not the managed buffer.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The copy-back and the reference cleanup are in the finally block, so they run
				// even when the Java call throws.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					// Frees the local reference made by NewArray right away instead of leaving it
					// until the thread returns to Java.
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps p1 reachable until the Java call and the copy-back are done.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Calls Java falcon_algId with a long. The returned Java object is wrapped as an AlgId, or
		/// null if the handle is zero.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("falcon_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetFalcon_algId_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId? Falcon_algId (long p0)
		{
			const string __id = "falcon_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives the wrapper ownership of the returned local reference, so
				// it is released once the managed peer holds it.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Asks Java falcon_canSign whether the key passed in can be used with it, and returns the
		/// boolean.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("falcon_canSign", "(JLcom/galvivo/crypto/foundation/PrivateKey;)Z", "GetFalcon_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe bool Falcon_canSign (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1)
		{
			const string __id = "falcon_canSign.(JLcom/galvivo/crypto/foundation/PrivateKey;)Z";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			// A null key is sent as a zero handle, which Java receives as null. Otherwise the
			// key's existing Java handle is passed and no copy is made.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			try {
				// The Java boolean (Z in the descriptor) maps straight to a C# bool.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the key wrapper alive until the call returns so its Java handle stays
				// valid.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Public-key counterpart of Falcon_canSign. It passes an IPublicKey handle, or a zero
		/// handle for null, and returns the boolean from Java falcon_canVerify.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("falcon_canVerify", "(JLcom/galvivo/crypto/foundation/PublicKey;)Z", "GetFalcon_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe bool Falcon_canVerify (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1)
		{
			const string __id = "falcon_canVerify.(JLcom/galvivo/crypto/foundation/PublicKey;)Z";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Void call to Java falcon_close with the long value passed through unchanged.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("falcon_close", "(J)V", "GetFalcon_close_JHandler")]
		public virtual unsafe void Falcon_close (long p0)
		{
			const string __id = "falcon_close.(J)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Sends an IPrivateKey to Java falcon_exportPrivateKey and wraps the result as a
		/// RawPrivateKey.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("falcon_exportPrivateKey", "(JLcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;", "GetFalcon_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? Falcon_exportPrivateKey (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1)
		{
			const string __id = "falcon_exportPrivateKey.(JLcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is wrapped as the concrete RawPrivateKey class, and the local
				// reference Java returned is owned and released here.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs after the result is wrapped, so the argument key stays valid for the whole
				// Java call.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Sends an IPublicKey to Java falcon_exportPublicKey and wraps the result as a
		/// RawPublicKey, following the same steps as the private-key export.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("falcon_exportPublicKey", "(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;", "GetFalcon_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPublicKey? Falcon_exportPublicKey (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1)
		{
			const string __id = "falcon_exportPublicKey.(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Calls Java falcon_generateEphemeralKey with a long and any IKey, and returns the Java
		/// PrivateKey it produces.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("falcon_generateEphemeralKey", "(JLcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetFalcon_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey? Falcon_generateEphemeralKey (long p0, global::Com.Galvivo.Crypto.Foundation.IKey? p1)
		{
			const string __id = "falcon_generateEphemeralKey.(JLcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is exposed through the IPrivateKey interface, so callers depend on
				// the interface and not on a concrete Java class.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Calls Java falcon_generateKey with only the long and wraps the returned PrivateKey. This
		/// method has no object argument, so nothing needs to be kept alive.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("falcon_generateKey", "(J)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetFalcon_generateKey_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey? Falcon_generateKey (long p0)
		{
			const string __id = "falcon_generateKey.(J)Lcom/galvivo/crypto/foundation/PrivateKey;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Sends a RawPrivateKey to Java falcon_importPrivateKey and returns the resulting key as
		/// IPrivateKey. A null argument reaches Java as null.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("falcon_importPrivateKey", "(JLcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetFalcon_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey? Falcon_importPrivateKey (long p0, global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? p1)
		{
			const string __id = "falcon_importPrivateKey.(JLcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Sends a RawPublicKey to Java falcon_importPublicKey and returns the resulting key as
		/// IPublicKey.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("falcon_importPublicKey", "(JLcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;", "GetFalcon_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey? Falcon_importPublicKey (long p0, global::Com.Galvivo.Crypto.Foundation.RawPublicKey? p1)
		{
			const string __id = "falcon_importPublicKey.(JLcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Calls Java falcon_new with no arguments and returns its Java long result.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("falcon_new", "()J", "GetFalcon_newHandler")]
		public virtual unsafe long Falcon_new ()
		{
			const string __id = "falcon_new.()J";
			try {
				// The int64 invoke returns the Java long as a C# long with no conversion.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Calls Java falcon_produceAlgInfo with a long and wraps the returned Java AlgInfo as
		/// IAlgInfo.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("falcon_produceAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetFalcon_produceAlgInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo? Falcon_produceAlgInfo (long p0)
		{
			const string __id = "falcon_produceAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// A zero handle from Java gives null, which matches the nullable return type.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
