/*
 * Bridges managed code and a Java class with matching methods for hash-based alg info, HKDF, HMAC
 * and group-session calls. Each Java method has three parts. A managed virtual wrapper packs its
 * arguments into a stack buffer and invokes the Java method through _members. A static n_ callback
 * lets Java reach a managed override. A handler getter builds the delegate for that callback on
 * first use and caches it in a static field. The Register attribute on each wrapper ties the Java
 * name and JNI signature to its handler getter, and byte arrays cross the boundary as copies that
 * are copied back after each call.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Galvivo.Crypto.Foundation {
    public partial class FoundationJNI : global::Java.Lang.Object {

		/// <summary>
		/// Entry from Java for groupSession_setRng. It resolves the managed FoundationJNI peer of
		/// the calling Java object and forwards to the virtual method, so a managed override
		/// receives the call.
		/// </summary>
		static void n_GroupSession_setRng_JLcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			// DoNotTransfer means the incoming handle stays owned by Java. The wrapper only
			// borrows it for this call, so nothing here releases it.
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Random argument is resolved to its managed peer the same way, also without
			// taking ownership. The result is nullable and is forwarded unchanged.
			global::Com.Galvivo.Crypto.Foundation.IRandom? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.GroupSession_setRng (p0, p1);
		}

		/// <summary>
		/// Binds this method to the Java method groupSession_setRng with signature (long, Random)
		/// returning void. The third string names the handler getter that supplies the n_ callback.
		/// </summary>
		[global::Android.Runtime.Register ("groupSession_setRng", "(JLcom/galvivo/crypto/foundation/Random;)V", "GetGroupSession_setRng_JLcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe void GroupSession_setRng (long p0, global::Com.Galvivo.Crypto.Foundation.IRandom? p1)
		{
			// The id joins the Java name and JNI signature with a dot. _members looks the Java
			// method up by it, so it must match the Register attribute exactly.
			const string __id = "groupSession_setRng.(JLcom/galvivo/crypto/foundation/Random;)V";
			try {
				// Arguments live in a stack buffer sized to the argument count, which is valid
				// only while this call runs.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null Random becomes a zero handle, which JNI hands to Java as null. Otherwise
				// the peer's Java handle is passed.
				__args [1] = new JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Virtual invocation dispatches on the Java side, so whichever override the
				// object's class has is what runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Random peer reachable until the Java call returns. Only its raw handle
				// sits in the buffer, and the garbage collector cannot see that use.
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Creates the callback delegate on first request and caches it in a static field. Later
		/// requests get the same instance, and the field keeps it from being collected while Java
		/// can still call it.
		/// </summary>
		static Delegate GetGroupSession_setupDefaults_JHandler ()
		{
			if (cb_groupSession_setupDefaults_J == null)
				cb_groupSession_setupDefaults_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_GroupSession_setupDefaults_J);
			return cb_groupSession_setupDefaults_J;
		}

		/// <summary>
		/// Callback for groupSession_setupDefaults: resolves the managed peer and calls its virtual
		/// method with the long passed through unchanged.
		/// </summary>
		static void n_GroupSession_setupDefaults_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GroupSession_setupDefaults (p0);
		}

		[global::Android.Runtime.Register ("groupSession_setupDefaults", "(J)V", "GetGroupSession_setupDefaults_JHandler")]
		public virtual unsafe void GroupSession_setupDefaults (long p0)
		{
			const string __id = "groupSession_setupDefaults.(J)V";
			// With only a primitive argument there is no peer to keep alive, so no try/finally
			// surrounds the call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// The delegate type names the callback shape: two pointers and a long in, an object
		/// reference out.
		/// </summary>
		static Delegate GetHashBasedAlgInfo_algId_JHandler ()
		{
			if (cb_hashBasedAlgInfo_algId_J == null)
				cb_hashBasedAlgInfo_algId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_HashBasedAlgInfo_algId_J);
			return cb_hashBasedAlgInfo_algId_J;
		}

		/// <summary>
		/// Returns the managed AlgId to Java as a new local reference, which Java owns once the
		/// callback returns.
		/// </summary>
		static IntPtr n_HashBasedAlgInfo_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.HashBasedAlgInfo_algId (p0));
		}

		[global::Android.Runtime.Register ("hashBasedAlgInfo_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetHashBasedAlgInfo_algId_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId? HashBasedAlgInfo_algId (long p0)
		{
			const string __id = "hashBasedAlgInfo_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The Java result arrives as a JNI object reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef hands the returned local reference over to the managed wrapper.
			// This method therefore does not delete it itself.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetHashBasedAlgInfo_close_JHandler ()
		{
			if (cb_hashBasedAlgInfo_close_J == null)
				cb_hashBasedAlgInfo_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_HashBasedAlgInfo_close_J);
			return cb_hashBasedAlgInfo_close_J;
		}

		/// <summary>
		/// Callback for hashBasedAlgInfo_close. Like the other close callbacks, it takes only the
		/// long and returns nothing.
		/// </summary>
		static void n_HashBasedAlgInfo_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.HashBasedAlgInfo_close (p0);
		}

		[global::Android.Runtime.Register ("hashBasedAlgInfo_close", "(J)V", "GetHashBasedAlgInfo_close_JHandler")]
		public virtual unsafe void HashBasedAlgInfo_close (long p0)
		{
			const string __id = "hashBasedAlgInfo_close.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetHashBasedAlgInfo_hashAlgInfo_JHandler ()
		{
			if (cb_hashBasedAlgInfo_hashAlgInfo_J == null)
				cb_hashBasedAlgInfo_hashAlgInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_HashBasedAlgInfo_hashAlgInfo_J);
			return cb_hashBasedAlgInfo_hashAlgInfo_J;
		}

		/// <summary>
		/// Follows the same pattern as n_HashBasedAlgInfo_algId_J, except the value handed back to
		/// Java is an AlgInfo peer.
		/// </summary>
		static IntPtr n_HashBasedAlgInfo_hashAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.HashBasedAlgInfo_hashAlgInfo (p0));
		}

		[global::Android.Runtime.Register ("hashBasedAlgInfo_hashAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetHashBasedAlgInfo_hashAlgInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo? HashBasedAlgInfo_hashAlgInfo (long p0)
		{
			const string __id = "hashBasedAlgInfo_hashAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The result is resolved as IAlgInfo, so it may be any peer implementing that
			// interface rather than one concrete class.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetHashBasedAlgInfo_newHandler ()
		{
			if (cb_hashBasedAlgInfo_new == null)
				cb_hashBasedAlgInfo_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_HashBasedAlgInfo_new);
			return cb_hashBasedAlgInfo_new;
		}

		/// <summary>
		/// hashBasedAlgInfo_new takes no arguments beyond the object, so the callback receives only
		/// the two pointers and returns a long.
		/// </summary>
		static long n_HashBasedAlgInfo_new (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.HashBasedAlgInfo_new ();
		}

		[global::Android.Runtime.Register ("hashBasedAlgInfo_new", "()J", "GetHashBasedAlgInfo_newHandler")]
		public virtual unsafe long HashBasedAlgInfo_new ()
		{
			const string __id = "hashBasedAlgInfo_new.()J";
			// With no arguments, null is passed in place of an argument buffer. The long from Java
			// is returned as is.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}

		static Delegate GetHkdf_algId_JHandler ()
		{
			if (cb_hkdf_algId_J == null)
				cb_hkdf_algId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Hkdf_algId_J);
			return cb_hkdf_algId_J;
		}

		static IntPtr n_Hkdf_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// Returns the managed AlgId for the given long to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Hkdf_algId (p0));
		}

		[global::Android.Runtime.Register ("hkdf_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetHkdf_algId_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId? Hkdf_algId (long p0)
		{
			const string __id = "hkdf_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetHkdf_close_JHandler ()
		{
			if (cb_hkdf_close_J == null)
				cb_hkdf_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Hkdf_close_J);
			return cb_hkdf_close_J;
		}

		static void n_Hkdf_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Hkdf_close (p0);
		}

		[global::Android.Runtime.Register ("hkdf_close", "(J)V", "GetHkdf_close_JHandler")]
		public virtual unsafe void Hkdf_close (long p0)
		{
			const string __id = "hkdf_close.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Shape for hkdf_derive: two pointers, a long, an array reference and an int in, an array
		/// reference out.
		/// </summary>
		static Delegate GetHkdf_derive_JarrayBIHandler ()
		{
			if (cb_hkdf_derive_JarrayBI == null)
				cb_hkdf_derive_JarrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLI_L) n_Hkdf_derive_JarrayBI);
			return cb_hkdf_derive_JarrayBI;
		}

		/// <summary>
		/// Callback for hkdf_derive. It copies the Java byte array into a managed array, calls the
		/// managed override, and returns its result as a new Java array.
		/// </summary>
		static IntPtr n_Hkdf_derive_JarrayBI (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the elements into a separate managed array. Edits the override makes
			// to it stay invisible to Java until they are copied back below.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override's result is copied into a new Java array here, and that local reference
			// is what Java receives.
			IntPtr __ret = JNIEnv.NewArray (__this.Hkdf_derive (p0, p1, p2));
			// Copies changes made to p1 back into the caller's Java array, so the argument acts as
			// in/out. This is skipped when Java passed null.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}

		/// <summary>
		/// Signature (long, byte[], int) returning byte[]. The array is copied both ways, and the
		/// int is passed by value.
		/// </summary>
		[global::Android.Runtime.Register ("hkdf_derive", "(J[BI)[B", "GetHkdf_derive_JarrayBIHandler")]
		public virtual unsafe byte[]? Hkdf_derive (long p0, byte[]? p1, int p2)
		{
			const string __id = "hkdf_derive.(J[BI)[B";
			// Copies p1 into a fresh Java array and holds its local reference for the duration of
			// the call.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Java result array is copied into a managed byte array, and TransferLocalRef
				// lets GetArray release the returned reference.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Runs even if the Java call throws. Changes Java made to the array are copied
				// back into p1 and the temporary reference is deleted, both only for a non-null
				// p1.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps p1 reachable until the copy-back has finished.
				global::System.GC.KeepAlive (p1);
			}
		}

		static Delegate GetHkdf_newHandler ()
		{
			if (cb_hkdf_new == null)
				cb_hkdf_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Hkdf_new);
			return cb_hkdf_new;
		}

		static long n_Hkdf_new (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Hkdf_new ();
		}

		[global::Android.Runtime.Register ("hkdf_new", "()J", "GetHkdf_newHandler")]
		public virtual unsafe long Hkdf_new ()
		{
			const string __id = "hkdf_new.()J";
			// hkdf_new yields a long from Java, returned unchanged. The other Hkdf_ methods take a
			// long as their first argument.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}

		static Delegate GetHkdf_produceAlgInfo_JHandler ()
		{
			if (cb_hkdf_produceAlgInfo_J == null)
				cb_hkdf_produceAlgInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Hkdf_produceAlgInfo_J);
			return cb_hkdf_produceAlgInfo_J;
		}

		static IntPtr n_Hkdf_produceAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// Returns the produced AlgInfo to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Hkdf_produceAlgInfo (p0));
		}

		[global::Android.Runtime.Register ("hkdf_produceAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetHkdf_produceAlgInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo? Hkdf_produceAlgInfo (long p0)
		{
			const string __id = "hkdf_produceAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetHkdf_reset_JarrayBIHandler ()
		{
			if (cb_hkdf_reset_JarrayBI == null)
				cb_hkdf_reset_JarrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLI_V) n_Hkdf_reset_JarrayBI);
			return cb_hkdf_reset_JarrayBI;
		}

		/// <summary>
		/// Uses the same in/out array handling as n_Hkdf_derive_JarrayBI but returns nothing. p1 is
		/// copied back after Hkdf_reset returns.
		/// </summary>
		static void n_Hkdf_reset_JarrayBI (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Hkdf_reset (p0, p1, p2);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}

		[global::Android.Runtime.Register ("hkdf_reset", "(J[BI)V", "GetHkdf_reset_JarrayBIHandler")]
		public virtual unsafe void Hkdf_reset (long p0, byte[]? p1, int p2)
		{
			const string __id = "hkdf_reset.(J[BI)V";
			// Marshals like Hkdf_derive: the array is copied in, the int goes by value, and
			// changes are copied back in the finally block.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

		static Delegate GetHkdf_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_hkdf_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_hkdf_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Hkdf_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_hkdf_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
		}

		static void n_Hkdf_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the AlgInfo argument to its managed peer without taking ownership of the
			// Java reference.
			global::Com.Galvivo.Crypto.Foundation.IAlgInfo? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Hkdf_restoreAlgInfo (p0, p1);
		}

		[global::Android.Runtime.Register ("hkdf_restoreAlgInfo", "(JLcom/galvivo/crypto/foundation/AlgInfo;)V", "GetHkdf_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public virtual unsafe void Hkdf_restoreAlgInfo (long p0, global::Com.Galvivo.Crypto.Foundation.IAlgInfo? p1)
		{
			const string __id = "hkdf_restoreAlgInfo.(JLcom/galvivo/crypto/foundation/AlgInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null AlgInfo is sent as a zero handle; otherwise the peer's Java handle is
				// used.
				__args [1] = new JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the AlgInfo peer alive while Java uses its raw handle.
				global::System.GC.KeepAlive (p1);
			}
		}

		static Delegate GetHkdf_setHash_JLcom_galvivo_crypto_foundation_Hash_Handler ()
		{
			if (cb_hkdf_setHash_JLcom_galvivo_crypto_foundation_Hash_ == null)
				cb_hkdf_setHash_JLcom_galvivo_crypto_foundation_Hash_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Hkdf_setHash_JLcom_galvivo_crypto_foundation_Hash_);
			return cb_hkdf_setHash_JLcom_galvivo_crypto_foundation_Hash_;
		}

		static void n_Hkdf_setHash_JLcom_galvivo_crypto_foundation_Hash_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the Hash argument to its managed peer, borrowing rather than owning the
			// reference.
			global::Com.Galvivo.Crypto.Foundation.IHash? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IHash> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Hkdf_setHash (p0, p1);
		}

		[global::Android.Runtime.Register ("hkdf_setHash", "(JLcom/galvivo/crypto/foundation/Hash;)V", "GetHkdf_setHash_JLcom_galvivo_crypto_foundation_Hash_Handler")]
		public virtual unsafe void Hkdf_setHash (long p0, global::Com.Galvivo.Crypto.Foundation.IHash? p1)
		{
			const string __id = "hkdf_setHash.(JLcom/galvivo/crypto/foundation/Hash;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null Hash becomes a zero handle, matching the other object-taking setters.
				__args [1] = new JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Hash peer alive until the Java call returns.
				global::System.GC.KeepAlive (p1);
			}
		}

		static Delegate GetHkdf_setInfo_JarrayBHandler ()
		{
			// The array argument travels as a plain reference, so this uses the same delegate
			// shape as the object-taking setters.
			if (cb_hkdf_setInfo_JarrayB == null)
				cb_hkdf_setInfo_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Hkdf_setInfo_JarrayB);
			return cb_hkdf_setInfo_JarrayB;
		}

		/// <summary>
		/// Callback for hkdf_setInfo. The Java array is copied into a managed array, passed to the
		/// override, then copied back if it was non-null.
		/// </summary>
		static void n_Hkdf_setInfo_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Hkdf_setInfo (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}

		[global::Android.Runtime.Register ("hkdf_setInfo", "(J[B)V", "GetHkdf_setInfo_JarrayBHandler")]
		public virtual unsafe void Hkdf_setInfo (long p0, byte[]? p1)
		{
			const string __id = "hkdf_setInfo.(J[B)V";
			// Copies p1 into a temporary Java array for the call.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies any Java-side changes back into p1 and frees the temporary reference,
				// only when p1 was non-null.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

		static Delegate GetHmac_algId_JHandler ()
		{
			if (cb_hmac_algId_J == null)
				cb_hmac_algId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Hmac_algId_J);
			return cb_hmac_algId_J;
		}

		static IntPtr n_Hmac_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// Returns the managed AlgId for the given long to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Hmac_algId (p0));
		}

		[global::Android.Runtime.Register ("hmac_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetHmac_algId_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId? Hmac_algId (long p0)
		{
			const string __id = "hmac_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetHmac_close_JHandler ()
		{
			if (cb_hmac_close_J == null)
				cb_hmac_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Hmac_close_J);
			return cb_hmac_close_J;
		}

		static void n_Hmac_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Hmac_close (p0);
		}

		[global::Android.Runtime.Register ("hmac_close", "(J)V", "GetHmac_close_JHandler")]
		public virtual unsafe void Hmac_close (long p0)
		{
			const string __id = "hmac_close.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetHmac_digestLen_JHandler ()
		{
			if (cb_hmac_digestLen_J == null)
				cb_hmac_digestLen_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_Hmac_digestLen_J);
			return cb_hmac_digestLen_J;
		}

		static int n_Hmac_digestLen_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// The int result crosses the boundary directly, since primitives need no reference
			// handling.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Hmac_digestLen (p0);
		}

		[global::Android.Runtime.Register ("hmac_digestLen", "(J)I", "GetHmac_digestLen_JHandler")]
		public virtual unsafe int Hmac_digestLen (long p0)
		{
			const string __id = "hmac_digestLen.(J)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The int from Java is returned as is.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		static Delegate GetHmac_finish_JHandler ()
		{
			if (cb_hmac_finish_J == null)
				cb_hmac_finish_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Hmac_finish_J);
			return cb_hmac_finish_J;
		}

		static IntPtr n_Hmac_finish_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// Copies the managed result into a new Java array for the return. No array argument
			// needs copying back here.
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Hmac_finish (p0));
		}

		[global::Android.Runtime.Register ("hmac_finish", "(J)[B", "GetHmac_finish_JHandler")]
		public virtual unsafe byte[] Hmac_finish (long p0)
		{
			const string __id = "hmac_finish.(J)[B";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Copies the Java result into a managed byte array, and TransferLocalRef lets GetArray
			// release the returned reference.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate GetHmac_mac_JarrayBarrayBHandler ()
		{
			// Shape for hmac_mac: a long and two array references in, one array reference out.
			if (cb_hmac_mac_JarrayBarrayB == null)
				cb_hmac_mac_JarrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLL_L) n_Hmac_mac_JarrayBarrayB);
			return cb_hmac_mac_JarrayBarrayB;
		}

		/// <summary>
		/// Callback for hmac_mac. Both Java arrays are copied into managed arrays, the override's
		/// result becomes a new Java array, and then each argument is copied back separately.
		/// </summary>
		static IntPtr n_Hmac_mac_JarrayBarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result is copied into a Java array before either argument is copied back.
			IntPtr __ret = JNIEnv.NewArray (__this.Hmac_mac (p0, p1, p2));
			// Each array is copied back only if it was non-null, so a null in one argument does
			// not stop the other from being updated.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
	}
}
