/*
 * Exposes a set of Java instance methods for HMAC and hybrid-key objects to managed code, and lets
 * managed subclasses override them so Java calls reach managed code. Each public virtual method
 * packs its arguments into a stack buffer of JniArgumentValue and invokes the Java method by its
 * "name.descriptor" id, then converts the JNI result into a managed value. For most methods a
 * static Get...Handler lazily builds and caches a delegate to an n_ callback, and the Register
 * attribute names that handler so a Java call can be routed to the managed override. Byte arrays
 * cross the boundary as copies that are copied back after the call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	public partial class FoundationJNI : global::Java.Lang.Object {

		/// <summary>
		/// The descriptor means a long and two byte arrays in and a byte array out; the id string
		/// passed to the invoke call must match it exactly, or the Java method cannot be found.
		/// </summary>
		[Register ("hmac_mac", "(J[B[B)[B", "GetHmac_mac_JarrayBarrayBHandler")]
		public virtual unsafe byte[] Hmac_mac (long p0, byte[] p1, byte[] p2)
		{
			// Each managed array is copied into a new Java array whose local reference this method
			// owns; the finally block releases it only when the managed array was non-null.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				// The three slots must follow the descriptor order: the long first, then the two
				// array references.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("hmac_mac.(J[B[B)[B", this, __args);
				// TransferLocalRef hands the returned local reference to GetArray, which copies
				// the Java bytes into a new managed byte array and releases the reference, so no
				// local reference is left behind.
				return (byte[]) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Copying back before deleting matters: the Java method may have written into the
				// array, and this makes those bytes visible in the caller's managed array. After
				// DeleteLocalRef the handle can no longer be read.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				// Keeps the managed arrays reachable until the Java call and the copy-back have
				// finished.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once and caches it in a static field, so every later lookup returns
		/// the same instance and the delegate handed to native code stays referenced.
		/// JNINativeWrapper.CreateDelegate wraps n_Hmac_new so that a managed exception is passed
		/// to Java rather than unwinding through native frames.
		/// </summary>
		static Delegate GetHmac_newHandler ()
		{
			if (cb_hmac_new == null)
				cb_hmac_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Hmac_new);
			return cb_hmac_new;
		}

		/// <summary>
		/// Entry point when Java calls an override of hmac_new: it finds the managed peer for the
		/// Java object and dispatches to the virtual method. DoNotTransfer is used because the JNI
		/// caller still owns the reference to this object.
		/// </summary>
		static long n_Hmac_new (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A long needs no conversion, so the override's value goes straight back to Java.
			return __this.Hmac_new ();
		}

		/// <summary>
		/// The descriptor means no arguments and a long result.
		/// </summary>
		[Register ("hmac_new", "()J", "GetHmac_newHandler")]
		public virtual unsafe long Hmac_new ()
		{
			const string __id = "hmac_new.()J";
			try {
				// With no arguments a zero-length buffer is still allocated, because the invoke
				// call takes an argument pointer.
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// The Java long comes back as a C# long unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The cast picks the delegate shape that matches n_Hmac_produceAlgInfo_J: environment,
		/// this, one long, and an object reference as result.
		/// </summary>
		static Delegate GetHmac_produceAlgInfo_JHandler ()
		{
			if (cb_hmac_produceAlgInfo_J == null)
				cb_hmac_produceAlgInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Hmac_produceAlgInfo_J);
			return cb_hmac_produceAlgInfo_J;
		}

		/// <summary>
		/// Converts the override's result into a new local reference that Java receives as the
		/// return value; the managed object keeps its own reference.
		/// </summary>
		static IntPtr n_Hmac_produceAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Hmac_produceAlgInfo (p0));
		}

		/// <summary>
		/// Returns the Java AlgInfo as the managed interface type named in the descriptor.
		/// </summary>
		[Register ("hmac_produceAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetHmac_produceAlgInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo Hmac_produceAlgInfo (long p0)
		{
			const string __id = "hmac_produceAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets GetObject take ownership of the returned local reference
				// while it finds or creates the managed wrapper, so the reference is not leaked.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same caching pattern, with a delegate shape for one long argument and no result.
		/// </summary>
		static Delegate GetHmac_reset_JHandler ()
		{
			if (cb_hmac_reset_J == null)
				cb_hmac_reset_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Hmac_reset_J);
			return cb_hmac_reset_J;
		}

		static void n_Hmac_reset_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The callback returns nothing, so the managed call's completion is all Java observes.
			__this.Hmac_reset (p0);
		}

		/// <summary>
		/// The descriptor means one long argument and no result.
		/// </summary>
		[Register ("hmac_reset", "(J)V", "GetHmac_reset_JHandler")]
		public virtual unsafe void Hmac_reset (long p0)
		{
			const string __id = "hmac_reset.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Void Java methods use InvokeVirtualVoidMethod; any Java exception surfaces from
				// this call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate shape takes one long and one object reference and returns nothing;
		/// hmac_setHash and hmac_start reuse the same shape.
		/// </summary>
		static Delegate GetHmac_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_hmac_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_hmac_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Hmac_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_hmac_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
		}

		/// <summary>
		/// Called from Java with the AlgInfo as a raw reference that is valid only for the duration
		/// of the call.
		/// </summary>
		static void n_Hmac_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer, because the argument reference belongs to the JNI caller; the wrapper
			// must not release it.
			global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Hmac_restoreAlgInfo (p0, p1);
		}

		/// <summary>
		/// The descriptor means a long and an AlgInfo object in, with no result.
		/// </summary>
		[Register ("hmac_restoreAlgInfo", "(JLcom/galvivo/crypto/foundation/AlgInfo;)V", "GetHmac_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public virtual unsafe void Hmac_restoreAlgInfo (long p0, global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1)
		{
			const string __id = "hmac_restoreAlgInfo.(JLcom/galvivo/crypto/foundation/AlgInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null argument is sent as a zero handle, which Java sees as null. A non-null
				// argument must be a Java.Lang.Object subclass for the cast to succeed; otherwise
				// an InvalidCastException is thrown before the call.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the argument's wrapper alive so its handle stays valid while Java uses it.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached the same way as the restoreAlgInfo handler, with the same delegate shape, but
		/// bound to the setHash callback.
		/// </summary>
		static Delegate GetHmac_setHash_JLcom_galvivo_crypto_foundation_Hash_Handler ()
		{
			if (cb_hmac_setHash_JLcom_galvivo_crypto_foundation_Hash_ == null)
				cb_hmac_setHash_JLcom_galvivo_crypto_foundation_Hash_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Hmac_setHash_JLcom_galvivo_crypto_foundation_Hash_);
			return cb_hmac_setHash_JLcom_galvivo_crypto_foundation_Hash_;
		}

		static void n_Hmac_setHash_JLcom_galvivo_crypto_foundation_Hash_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Hash argument is wrapped as the managed IHash interface without taking ownership
			// of its reference.
			global::Com.Galvivo.Crypto.Foundation.IHash p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IHash> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Hmac_setHash (p0, p1);
		}

		/// <summary>
		/// The descriptor means a long and a Hash object in, with no result.
		/// </summary>
		[Register ("hmac_setHash", "(JLcom/galvivo/crypto/foundation/Hash;)V", "GetHmac_setHash_JLcom_galvivo_crypto_foundation_Hash_Handler")]
		public virtual unsafe void Hmac_setHash (long p0, global::Com.Galvivo.Crypto.Foundation.IHash p1)
		{
			const string __id = "hmac_setHash.(JLcom/galvivo/crypto/foundation/Hash;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// Same null-to-zero rule as restoreAlgInfo: passing null gives Java a null Hash.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// A byte array arrives as a plain object reference, which is why this handler uses the
		/// same delegate shape as setHash.
		/// </summary>
		static Delegate GetHmac_start_JarrayBHandler ()
		{
			if (cb_hmac_start_JarrayB == null)
				cb_hmac_start_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Hmac_start_JarrayB);
			return cb_hmac_start_JarrayB;
		}

		static void n_Hmac_start_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java array into a new managed array; DoNotTransfer leaves the Java
			// reference owned by the caller.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Hmac_start (p0, p1);
			// Writes the override's changes back into the Java array so the Java caller sees them.
			// A null Java array gives a null managed array, and then there is nothing to copy
			// into.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}

		/// <summary>
		/// The descriptor means a long and a byte array in, with no result.
		/// </summary>
		[Register ("hmac_start", "(J[B)V", "GetHmac_start_JarrayBHandler")]
		public virtual unsafe void Hmac_start (long p0, byte[] p1)
		{
			// The Java copy must exist before the call, and it is freed in the finally block even
			// if the call throws.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The id is written inline here rather than kept in an __id constant; the format
				// is the same name and descriptor.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("hmac_start.(J[B)V", this, __args);
			} finally {
				// Copy-back and release happen only for a non-null array, because no Java array
				// was created for null.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same delegate shape as start, bound to the update callback.
		/// </summary>
		static Delegate GetHmac_update_JarrayBHandler ()
		{
			if (cb_hmac_update_JarrayB == null)
				cb_hmac_update_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Hmac_update_JarrayB);
			return cb_hmac_update_JarrayB;
		}

		static void n_Hmac_update_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Java array is copied into a managed array before the override runs, so
			// the override works on a copy.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Hmac_update (p0, p1);
			// Without this step, changes the override makes to its array would be lost to the Java
			// caller.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}

		/// <summary>
		/// Same marshalling as Hmac_start: a long and a byte array in, no result.
		/// </summary>
		[Register ("hmac_update", "(J[B)V", "GetHmac_update_JarrayBHandler")]
		public virtual unsafe void Hmac_update (long p0, byte[] p1)
		{
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("hmac_update.(J[B)V", this, __args);
			} finally {
				if (p1 != null) {
					// The Java side's writes into the buffer reach the caller's managed array
					// here, before the local reference is deleted.
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Returns an object reference, so the result delegate shape is the same as for
		/// produceAlgInfo.
		/// </summary>
		static Delegate GetHybridKeyAlgInfo_algId_JHandler ()
		{
			if (cb_hybridKeyAlgInfo_algId_J == null)
				cb_hybridKeyAlgInfo_algId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_HybridKeyAlgInfo_algId_J);
			return cb_hybridKeyAlgInfo_algId_J;
		}

		static IntPtr n_HybridKeyAlgInfo_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java receives a new local reference to the AlgId the override returns.
			return JNIEnv.ToLocalJniHandle (__this.HybridKeyAlgInfo_algId (p0));
		}

		/// <summary>
		/// Unlike the AlgInfo methods, the result type here is the AlgId class rather than an
		/// interface.
		/// </summary>
		[Register ("hybridKeyAlgInfo_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetHybridKeyAlgInfo_algId_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId HybridKeyAlgInfo_algId (long p0)
		{
			const string __id = "hybridKeyAlgInfo_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetObject takes the returned local reference and yields the managed AlgId
				// wrapper for it.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for the void close callback taking one long.
		/// </summary>
		static Delegate GetHybridKeyAlgInfo_close_JHandler ()
		{
			if (cb_hybridKeyAlgInfo_close_J == null)
				cb_hybridKeyAlgInfo_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_HybridKeyAlgInfo_close_J);
			return cb_hybridKeyAlgInfo_close_J;
		}

		static void n_HybridKeyAlgInfo_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HybridKeyAlgInfo_close (p0);
		}

		/// <summary>
		/// The descriptor means one long argument and no result.
		/// </summary>
		[Register ("hybridKeyAlgInfo_close", "(J)V", "GetHybridKeyAlgInfo_close_JHandler")]
		public virtual unsafe void HybridKeyAlgInfo_close (long p0)
		{
			const string __id = "hybridKeyAlgInfo_close.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for the callback that returns the first AlgInfo.
		/// </summary>
		static Delegate GetHybridKeyAlgInfo_firstKeyAlgInfo_JHandler ()
		{
			if (cb_hybridKeyAlgInfo_firstKeyAlgInfo_J == null)
				cb_hybridKeyAlgInfo_firstKeyAlgInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_HybridKeyAlgInfo_firstKeyAlgInfo_J);
			return cb_hybridKeyAlgInfo_firstKeyAlgInfo_J;
		}

		static IntPtr n_HybridKeyAlgInfo_firstKeyAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null result from the override becomes a null reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.HybridKeyAlgInfo_firstKeyAlgInfo (p0));
		}

		/// <summary>
		/// Takes one long and returns an AlgInfo; the shape is the same as secondKeyAlgInfo.
		/// </summary>
		[Register ("hybridKeyAlgInfo_firstKeyAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetHybridKeyAlgInfo_firstKeyAlgInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo HybridKeyAlgInfo_firstKeyAlgInfo (long p0)
		{
			const string __id = "hybridKeyAlgInfo_firstKeyAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Ownership of the returned local reference moves to the managed wrapper lookup.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same shape as the Hmac_new handler: no arguments besides this, and a long result.
		/// </summary>
		static Delegate GetHybridKeyAlgInfo_newHandler ()
		{
			if (cb_hybridKeyAlgInfo_new == null)
				cb_hybridKeyAlgInfo_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_HybridKeyAlgInfo_new);
			return cb_hybridKeyAlgInfo_new;
		}

		/// <summary>
		/// The long from the override is passed back to Java directly.
		/// </summary>
		static long n_HybridKeyAlgInfo_new (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HybridKeyAlgInfo_new ();
		}

		/// <summary>
		/// The descriptor means no arguments and a long result.
		/// </summary>
		[Register ("hybridKeyAlgInfo_new", "()J", "GetHybridKeyAlgInfo_newHandler")]
		public virtual unsafe long HybridKeyAlgInfo_new ()
		{
			const string __id = "hybridKeyAlgInfo_new.()J";
			try {
				// A zero-length buffer is used because the Java method takes no arguments.
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for the callback that returns the second AlgInfo.
		/// </summary>
		static Delegate GetHybridKeyAlgInfo_secondKeyAlgInfo_JHandler ()
		{
			if (cb_hybridKeyAlgInfo_secondKeyAlgInfo_J == null)
				cb_hybridKeyAlgInfo_secondKeyAlgInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_HybridKeyAlgInfo_secondKeyAlgInfo_J);
			return cb_hybridKeyAlgInfo_secondKeyAlgInfo_J;
		}

		static IntPtr n_HybridKeyAlgInfo_secondKeyAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The returned AlgInfo is converted to a fresh local reference that Java takes over.
			return JNIEnv.ToLocalJniHandle (__this.HybridKeyAlgInfo_secondKeyAlgInfo (p0));
		}

		/// <summary>
		/// Mirrors firstKeyAlgInfo, with a different Java method name in the id.
		/// </summary>
		[Register ("hybridKeyAlgInfo_secondKeyAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetHybridKeyAlgInfo_secondKeyAlgInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo HybridKeyAlgInfo_secondKeyAlgInfo (long p0)
		{
			const string __id = "hybridKeyAlgInfo_secondKeyAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Java result is wrapped as IAlgInfo, and the local reference is transferred
				// to the wrapper lookup.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate shape adds an int argument and a boolean result to the long and the object
		/// reference.
		/// </summary>
		static Delegate GetHybridKeyAlg_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler ()
		{
			if (cb_hybridKeyAlg_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I == null)
				cb_hybridKeyAlg_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLI_Z) n_HybridKeyAlg_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I);
			return cb_hybridKeyAlg_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I;
		}

		/// <summary>
		/// Receives the long, a PrivateKey reference and an int from Java; only the key needs
		/// wrapping, because the primitives arrive as C# values.
		/// </summary>
		static bool n_HybridKeyAlg_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.HybridKeyAlg_canDecrypt (p0, p1, p2);
		}

		/// <summary>
		/// The descriptor means a long, a PrivateKey and an int in, with a boolean result.
		/// </summary>
		[Register ("hybridKeyAlg_canDecrypt", "(JLcom/galvivo/crypto/foundation/PrivateKey;I)Z", "GetHybridKeyAlg_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler")]
		public virtual unsafe bool HybridKeyAlg_canDecrypt (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1, int p2)
		{
			const string __id = "hybridKeyAlg_canDecrypt.(JLcom/galvivo/crypto/foundation/PrivateKey;I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				// A null key is sent to Java as null rather than rejected here.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				// The Java boolean is returned as a C# bool.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the key's wrapper alive until the Java method returns.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same shape as canDecrypt, but bound to the PublicKey callback.
		/// </summary>
		static Delegate GetHybridKeyAlg_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_IHandler ()
		{
			if (cb_hybridKeyAlg_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I == null)
				cb_hybridKeyAlg_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLI_Z) n_HybridKeyAlg_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I);
			return cb_hybridKeyAlg_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I;
		}

		static bool n_HybridKeyAlg_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The PublicKey reference is wrapped without taking ownership, because the caller
			// keeps it.
			global::Com.Galvivo.Crypto.Foundation.IPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.HybridKeyAlg_canEncrypt (p0, p1, p2);
		}

		/// <summary>
		/// The descriptor means a long, a PublicKey and an int in, with a boolean result.
		/// </summary>
		[Register ("hybridKeyAlg_canEncrypt", "(JLcom/galvivo/crypto/foundation/PublicKey;I)Z", "GetHybridKeyAlg_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_IHandler")]
		public virtual unsafe bool HybridKeyAlg_canEncrypt (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1, int p2)
		{
			const string __id = "hybridKeyAlg_canEncrypt.(JLcom/galvivo/crypto/foundation/PublicKey;I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				// As in canDecrypt, null becomes a zero handle.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Two arguments and a boolean result; there is no int, unlike canDecrypt and canEncrypt.
		/// </summary>
		static Delegate GetHybridKeyAlg_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_hybridKeyAlg_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_hybridKeyAlg_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_Z) n_HybridKeyAlg_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_hybridKeyAlg_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		static bool n_HybridKeyAlg_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The override's bool is returned to Java as its boolean result.
			return __this.HybridKeyAlg_canSign (p0, p1);
		}

		/// <summary>
		/// The descriptor means a long and a PrivateKey in, with a boolean result.
		/// </summary>
		[Register ("hybridKeyAlg_canSign", "(JLcom/galvivo/crypto/foundation/PrivateKey;)Z", "GetHybridKeyAlg_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe bool HybridKeyAlg_canSign (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1)
		{
			const string __id = "hybridKeyAlg_canSign.(JLcom/galvivo/crypto/foundation/PrivateKey;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// The key handle is read only here; the finally block keeps the wrapper alive
				// until after the call.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same shape as canSign, but bound to the PublicKey callback.
		/// </summary>
		static Delegate GetHybridKeyAlg_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_hybridKeyAlg_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_hybridKeyAlg_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_Z) n_HybridKeyAlg_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_);
			return cb_hybridKeyAlg_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_;
		}

		static bool n_HybridKeyAlg_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The bool result passes straight through to Java.
			return __this.HybridKeyAlg_canVerify (p0, p1);
		}

		/// <summary>
		/// The descriptor means a long and a PublicKey in, with a boolean result.
		/// </summary>
		[Register ("hybridKeyAlg_canVerify", "(JLcom/galvivo/crypto/foundation/PublicKey;)Z", "GetHybridKeyAlg_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe bool HybridKeyAlg_canVerify (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1)
		{
			const string __id = "hybridKeyAlg_canVerify.(JLcom/galvivo/crypto/foundation/PublicKey;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// Null maps to a zero handle, so Java receives a null PublicKey.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for the void close callback of the hybrid key algorithm.
		/// </summary>
		static Delegate GetHybridKeyAlg_close_JHandler ()
		{
			if (cb_hybridKeyAlg_close_J == null)
				cb_hybridKeyAlg_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_HybridKeyAlg_close_J);
			return cb_hybridKeyAlg_close_J;
		}

		/// <summary>
		/// Java calls this with one long; it resolves the managed peer without taking ownership and
		/// dispatches to the virtual close.
		/// </summary>
		static void n_HybridKeyAlg_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HybridKeyAlg_close (p0);
		}
	}
}
