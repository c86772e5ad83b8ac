/*
 * Wraps Java methods of the bound FoundationJNI class for SHA-384, SHA-512, a single SHA-256
 * update and a SignedDataInfo group, so managed code can call them through JNI. Each Java method
 * has up to three pieces. A public virtual wrapper packs its arguments into a stack buffer and
 * invokes the Java method by the name-and-signature string in __id. A static Get…Handler creates
 * and caches the delegate that the runtime finds through the third Register argument. An n_…
 * callback maps a Java call back onto the managed virtual method, so a managed override runs
 * whichever side calls. Byte arrays are copied across in both directions around each call. The
 * long p0 is passed through unchanged, and no call order is enforced here.
 */
using System;

using Android.Runtime;
using Java.Interop;

#pragma warning disable CS1591

namespace Com.Galvivo.Crypto.Foundation
{
	partial class FoundationJNI
	{
		/// <summary>
		/// Streams p1 into the Java sha256_update method, passing p0 through as a long. The array
		/// is copied into a new Java array for the call and copied back afterward, so any change
		/// the Java side makes to its contents shows up in the caller's array.
		/// </summary>
		[Register ("sha256_update", "(J[B)V", "GetSha256_update_JarrayBHandler")]
		public virtual unsafe void Sha256_update (long p0, byte[] p1)
		{
			// The lookup key joins the Java method name with its JNI signature. "(J[B)V" reads as
			// a long and a byte array returning void, and it must match the Register attribute, or
			// the method lookup fails.
			const string __id = "sha256_update.(J[B)V";
			// This makes a Java byte array holding a copy of p1 and returns a local reference to
			// it. The reference stays valid only until it is deleted below or control returns to
			// Java.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				// The argument buffer lives on this stack frame, which is why the method is
				// unsafe. It must not outlive the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// When p1 is null there is no Java array to copy back or release, so both steps
				// are skipped.
				if (p1 != null) {
					// This copies the Java array's current contents back into p1. It runs in the
					// finally block, so it still happens if the Java call throws.
					JNIEnv.CopyArray (native_p1, p1);
					// Releasing the local reference here keeps repeated calls on one thread from
					// piling up entries in the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps p1 reachable until the Java call and the copy-back have finished.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this handler by name, taken from the Register attribute, when it binds
		/// the Java method. The delegate is built on first request and then reused from the static
		/// field.
		/// </summary>
		static Delegate GetSha384_algId_JHandler ()
		{
			if (cb_sha384_algId_J == null)
				cb_sha384_algId_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_L) n_Sha384_algId_J);
			return cb_sha384_algId_J;
		}

		/// <summary>
		/// This runs when Java calls sha384_algId. The handle is looked up without taking
		/// ownership, because the JNI caller owns it. ToLocalJniHandle then hands back a fresh
		/// local reference for the returned AlgId.
		/// </summary>
		static IntPtr n_Sha384_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Sha384_algId (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java sha384_algId with p0 and wraps the returned Java object as a managed
		/// AlgId.
		/// </summary>
		[Register ("sha384_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetSha384_algId_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId Sha384_algId (long p0)
		{
			const string __id = "sha384_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef hands the returned local reference over to the wrapper, which
			// releases it. The caller must not delete it again.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for the sha384_close callback on first request and caches it.
		/// </summary>
		static Delegate GetSha384_close_JHandler ()
		{
			if (cb_sha384_close_J == null)
				cb_sha384_close_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V) n_Sha384_close_J);
			return cb_sha384_close_J;
		}

		/// <summary>
		/// Resolves the Java receiver to its managed peer and calls the virtual Sha384_close, so an
		/// override runs for calls that start in Java.
		/// </summary>
		static void n_Sha384_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Sha384_close (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java sha384_close with p0 and returns nothing. The long is passed through as
		/// is, without any check here.
		/// </summary>
		[Register ("sha384_close", "(J)V", "GetSha384_close_JHandler")]
		public virtual unsafe void Sha384_close (long p0)
		{
			const string __id = "sha384_close.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the sha384_finish callback.
		/// </summary>
		static Delegate GetSha384_finish_JHandler ()
		{
			if (cb_sha384_finish_J == null)
				cb_sha384_finish_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_L) n_Sha384_finish_J);
			return cb_sha384_finish_J;
		}

		/// <summary>
		/// Copies the managed result into a new Java byte array and returns that array's local
		/// reference to the Java caller.
		/// </summary>
		static IntPtr n_Sha384_finish_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Sha384_finish (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java sha384_finish and returns its byte array as a new managed array. The
		/// length is whatever the Java side returned.
		/// </summary>
		[Register ("sha384_finish", "(J)[B", "GetSha384_finish_JHandler")]
		public virtual unsafe byte[] Sha384_finish (long p0)
		{
			const string __id = "sha384_finish.(J)[B";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// GetArray copies the Java array into a managed byte[], and TransferLocalRef frees the
			// Java local reference afterward.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the sha384_hash callback.
		/// </summary>
		static Delegate GetSha384_hash_arrayBHandler ()
		{
			if (cb_sha384_hash_arrayB == null)
				cb_sha384_hash_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_Sha384_hash_arrayB);
			return cb_sha384_hash_arrayB;
		}

		/// <summary>
		/// This runs when Java calls sha384_hash. It copies the incoming Java array into a managed
		/// array, calls the virtual Sha384_hash, and then copies the managed array back.
		/// </summary>
		static IntPtr n_Sha384_hash_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewArray (__this.Sha384_hash (p0));
			// Writing p0 back into the Java array makes any in-place change by a managed override
			// visible to the Java caller. A null array skips this step.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// A single call that takes all the input at once. It needs no long value and no prior call
		/// to another method here.
		/// </summary>
		[Register ("sha384_hash", "([B)[B", "GetSha384_hash_arrayBHandler")]
		public virtual unsafe byte[] Sha384_hash (byte[] p0)
		{
			const string __id = "sha384_hash.([B)[B";
			// The input is copied into a Java array, as in Sha256_update. The finally block copies
			// it back and deletes the local reference.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is read and converted inside the try block, so the input array's
				// copy-back and cleanup still run afterward.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the sha384_new callback.
		/// </summary>
		static Delegate GetSha384_newHandler ()
		{
			if (cb_sha384_new == null)
				cb_sha384_new = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J) n_Sha384_new);
			return cb_sha384_new;
		}

		/// <summary>
		/// Forwards a Java call of sha384_new to the virtual managed method and returns its long
		/// directly, since a primitive needs no conversion.
		/// </summary>
		static long n_Sha384_new (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Sha384_new ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java sha384_new, which takes no arguments, and returns a long. The other
		/// Sha384 wrappers accept a long of the same type as p0.
		/// </summary>
		[Register ("sha384_new", "()J", "GetSha384_newHandler")]
		public virtual unsafe long Sha384_new ()
		{
			const string __id = "sha384_new.()J";
			// With no arguments to pass, null is given in place of an argument buffer.
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the sha384_produceAlgInfo callback.
		/// </summary>
		static Delegate GetSha384_produceAlgInfo_JHandler ()
		{
			if (cb_sha384_produceAlgInfo_J == null)
				cb_sha384_produceAlgInfo_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_L) n_Sha384_produceAlgInfo_J);
			return cb_sha384_produceAlgInfo_J;
		}

		/// <summary>
		/// Returns a new local reference to the Java object behind the managed IAlgInfo produced by
		/// the virtual method.
		/// </summary>
		static IntPtr n_Sha384_produceAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Sha384_produceAlgInfo (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java sha384_produceAlgInfo with p0. It returns the result through the IAlgInfo
		/// interface, whose JNI type is given by the signature's return part.
		/// </summary>
		[Register ("sha384_produceAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetSha384_produceAlgInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo Sha384_produceAlgInfo (long p0)
		{
			const string __id = "sha384_produceAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the sha384_restoreAlgInfo callback.
		/// </summary>
		static Delegate GetSha384_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_sha384_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_sha384_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJL_V) n_Sha384_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_sha384_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
		}

		/// <summary>
		/// This runs when Java calls sha384_restoreAlgInfo. It wraps both handles without taking
		/// ownership and then calls the virtual managed method.
		/// </summary>
		static void n_Sha384_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The AlgInfo argument is wrapped as the managed IAlgInfo interface, without taking
			// ownership of the Java reference.
			global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Sha384_restoreAlgInfo (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor "(JLcom/galvivo/crypto/foundation/AlgInfo;)V" takes a long and an
		/// AlgInfo and returns void. Its class path must match the Java package exactly.
		/// </summary>
		[Register ("sha384_restoreAlgInfo", "(JLcom/galvivo/crypto/foundation/AlgInfo;)V", "GetSha384_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public virtual unsafe void Sha384_restoreAlgInfo (long p0, global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1)
		{
			const string __id = "sha384_restoreAlgInfo.(JLcom/galvivo/crypto/foundation/AlgInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null p1 is passed to Java as a null reference. Otherwise p1 is cast to
				// Java.Lang.Object to reach its handle, which throws InvalidCastException for an
				// IAlgInfo implementation that does not derive from that class.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p1 alive so its handle stays valid for the whole Java call.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the sha384_start callback.
		/// </summary>
		static Delegate GetSha384_start_JHandler ()
		{
			if (cb_sha384_start_J == null)
				cb_sha384_start_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V) n_Sha384_start_J);
			return cb_sha384_start_J;
		}

		/// <summary>
		/// Forwards a Java call of sha384_start to the virtual managed method, passing the long
		/// through.
		/// </summary>
		static void n_Sha384_start_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Sha384_start (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java sha384_start with p0 and returns nothing.
		/// </summary>
		[Register ("sha384_start", "(J)V", "GetSha384_start_JHandler")]
		public virtual unsafe void Sha384_start (long p0)
		{
			const string __id = "sha384_start.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the sha384_update callback.
		/// </summary>
		static Delegate GetSha384_update_JarrayBHandler ()
		{
			if (cb_sha384_update_JarrayB == null)
				cb_sha384_update_JarrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJL_V) n_Sha384_update_JarrayB);
			return cb_sha384_update_JarrayB;
		}

		/// <summary>
		/// This runs when Java calls sha384_update. It copies the Java array in, calls the virtual
		/// method, and copies the array back out.
		/// </summary>
		static void n_Sha384_update_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Sha384_update (p0, p1);
			// Copying back only when the array is non-null mirrors the null check in the managed
			// wrapper.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes p0 and a Java copy of p1 to sha384_update. The array is copied back and released
		/// as in Sha256_update.
		/// </summary>
		[Register ("sha384_update", "(J[B)V", "GetSha384_update_JarrayBHandler")]
		public virtual unsafe void Sha384_update (long p0, byte[] p1)
		{
			const string __id = "sha384_update.(J[B)V";
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the sha512_algId callback.
		/// </summary>
		static Delegate GetSha512_algId_JHandler ()
		{
			if (cb_sha512_algId_J == null)
				cb_sha512_algId_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_L) n_Sha512_algId_J);
			return cb_sha512_algId_J;
		}

		/// <summary>
		/// Same path as n_Sha384_algId_J, but it dispatches to Sha512_algId.
		/// </summary>
		static IntPtr n_Sha512_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Sha512_algId (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java sha512_algId. It differs from Sha384_algId only in the Java method it
		/// names.
		/// </summary>
		[Register ("sha512_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetSha512_algId_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId Sha512_algId (long p0)
		{
			const string __id = "sha512_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Takes over the returned local reference, as in Sha384_algId.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the sha512_close callback.
		/// </summary>
		static Delegate GetSha512_close_JHandler ()
		{
			if (cb_sha512_close_J == null)
				cb_sha512_close_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V) n_Sha512_close_J);
			return cb_sha512_close_J;
		}

		/// <summary>
		/// Forwards a Java call of sha512_close to the virtual managed method.
		/// </summary>
		static void n_Sha512_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Sha512_close (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java sha512_close with p0.
		/// </summary>
		[Register ("sha512_close", "(J)V", "GetSha512_close_JHandler")]
		public virtual unsafe void Sha512_close (long p0)
		{
			const string __id = "sha512_close.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the sha512_finish callback.
		/// </summary>
		static Delegate GetSha512_finish_JHandler ()
		{
			if (cb_sha512_finish_J == null)
				cb_sha512_finish_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_L) n_Sha512_finish_J);
			return cb_sha512_finish_J;
		}

		/// <summary>
		/// Returns the managed result to Java as a new Java byte array.
		/// </summary>
		static IntPtr n_Sha512_finish_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Sha512_finish (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java sha512_finish and copies the returned array into a new managed byte[].
		/// </summary>
		[Register ("sha512_finish", "(J)[B", "GetSha512_finish_JHandler")]
		public virtual unsafe byte[] Sha512_finish (long p0)
		{
			const string __id = "sha512_finish.(J)[B";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the sha512_hash callback.
		/// </summary>
		static Delegate GetSha512_hash_arrayBHandler ()
		{
			if (cb_sha512_hash_arrayB == null)
				cb_sha512_hash_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_Sha512_hash_arrayB);
			return cb_sha512_hash_arrayB;
		}

		/// <summary>
		/// Copies the Java input in, hashes it through the virtual method, and copies the possibly
		/// changed input back, as n_Sha384_hash_arrayB does.
		/// </summary>
		static IntPtr n_Sha512_hash_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewArray (__this.Sha512_hash (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The single-call SHA-512 counterpart of Sha384_hash, with the same array round trip and
		/// cleanup.
		/// </summary>
		[Register ("sha512_hash", "([B)[B", "GetSha512_hash_arrayBHandler")]
		public virtual unsafe byte[] Sha512_hash (byte[] p0)
		{
			const string __id = "sha512_hash.([B)[B";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Converts the result inside the try block, so the finally block still restores
				// and releases the input array.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the sha512_new callback.
		/// </summary>
		static Delegate GetSha512_newHandler ()
		{
			if (cb_sha512_new == null)
				cb_sha512_new = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J) n_Sha512_new);
			return cb_sha512_new;
		}

		/// <summary>
		/// Forwards a Java call of sha512_new and returns the long unchanged.
		/// </summary>
		static long n_Sha512_new (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Sha512_new ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java sha512_new and returns a long of the type the Sha512 wrappers take as p0.
		/// </summary>
		[Register ("sha512_new", "()J", "GetSha512_newHandler")]
		public virtual unsafe long Sha512_new ()
		{
			const string __id = "sha512_new.()J";
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the sha512_produceAlgInfo callback.
		/// </summary>
		static Delegate GetSha512_produceAlgInfo_JHandler ()
		{
			if (cb_sha512_produceAlgInfo_J == null)
				cb_sha512_produceAlgInfo_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_L) n_Sha512_produceAlgInfo_J);
			return cb_sha512_produceAlgInfo_J;
		}

		/// <summary>
		/// Returns a new local reference for the IAlgInfo produced by the virtual method.
		/// </summary>
		static IntPtr n_Sha512_produceAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Sha512_produceAlgInfo (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java sha512_produceAlgInfo with p0 and wraps the returned object through
		/// IAlgInfo.
		/// </summary>
		[Register ("sha512_produceAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetSha512_produceAlgInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo Sha512_produceAlgInfo (long p0)
		{
			const string __id = "sha512_produceAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the sha512_restoreAlgInfo callback.
		/// </summary>
		static Delegate GetSha512_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_sha512_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_sha512_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJL_V) n_Sha512_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_sha512_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
		}

		/// <summary>
		/// Wraps the receiver and the AlgInfo handle without taking ownership, then calls the
		/// virtual method.
		/// </summary>
		static void n_Sha512_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Sha512_restoreAlgInfo (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same marshalling as Sha384_restoreAlgInfo: a null p1 becomes a null reference, and a
		/// non-null p1 must derive from Java.Lang.Object.
		/// </summary>
		[Register ("sha512_restoreAlgInfo", "(JLcom/galvivo/crypto/foundation/AlgInfo;)V", "GetSha512_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public virtual unsafe void Sha512_restoreAlgInfo (long p0, global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1)
		{
			const string __id = "sha512_restoreAlgInfo.(JLcom/galvivo/crypto/foundation/AlgInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p1 alive until the Java call has returned.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the sha512_start callback.
		/// </summary>
		static Delegate GetSha512_start_JHandler ()
		{
			if (cb_sha512_start_J == null)
				cb_sha512_start_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V) n_Sha512_start_J);
			return cb_sha512_start_J;
		}

		/// <summary>
		/// Forwards a Java call of sha512_start to the virtual managed method.
		/// </summary>
		static void n_Sha512_start_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Sha512_start (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java sha512_start with p0.
		/// </summary>
		[Register ("sha512_start", "(J)V", "GetSha512_start_JHandler")]
		public virtual unsafe void Sha512_start (long p0)
		{
			const string __id = "sha512_start.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the sha512_update callback.
		/// </summary>
		static Delegate GetSha512_update_JarrayBHandler ()
		{
			if (cb_sha512_update_JarrayB == null)
				cb_sha512_update_JarrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJL_V) n_Sha512_update_JarrayB);
			return cb_sha512_update_JarrayB;
		}

		/// <summary>
		/// Copies the Java array in, calls the virtual Sha512_update, and writes any changes back.
		/// </summary>
		static void n_Sha512_update_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Sha512_update (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes p0 and a Java copy of p1 to sha512_update. The copy-back and local reference
		/// cleanup run in finally.
		/// </summary>
		[Register ("sha512_update", "(J[B)V", "GetSha512_update_JarrayBHandler")]
		public virtual unsafe void Sha512_update (long p0, byte[] p1)
		{
			const string __id = "sha512_update.(J[B)V";
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the signedDataInfo_close callback.
		/// </summary>
		static Delegate GetSignedDataInfo_close_JHandler ()
		{
			if (cb_signedDataInfo_close_J == null)
				cb_signedDataInfo_close_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V) n_SignedDataInfo_close_J);
			return cb_signedDataInfo_close_J;
		}

		/// <summary>
		/// Forwards a Java call of signedDataInfo_close to the virtual managed method.
		/// </summary>
		static void n_SignedDataInfo_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SignedDataInfo_close (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java signedDataInfo_close with p0 and returns nothing.
		/// </summary>
		[Register ("signedDataInfo_close", "(J)V", "GetSignedDataInfo_close_JHandler")]
		public virtual unsafe void SignedDataInfo_close (long p0)
		{
			const string __id = "signedDataInfo_close.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the signedDataInfo_hashAlgInfo callback.
		/// </summary>
		static Delegate GetSignedDataInfo_hashAlgInfo_JHandler ()
		{
			if (cb_signedDataInfo_hashAlgInfo_J == null)
				cb_signedDataInfo_hashAlgInfo_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_L) n_SignedDataInfo_hashAlgInfo_J);
			return cb_signedDataInfo_hashAlgInfo_J;
		}

		/// <summary>
		/// Returns a new local reference to the Java object behind the managed IAlgInfo result.
		/// </summary>
		static IntPtr n_SignedDataInfo_hashAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SignedDataInfo_hashAlgInfo (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java signedDataInfo_hashAlgInfo with p0 and wraps the returned object as
		/// IAlgInfo, taking over its local reference.
		/// </summary>
		[Register ("signedDataInfo_hashAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetSignedDataInfo_hashAlgInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo SignedDataInfo_hashAlgInfo (long p0)
		{
			const string __id = "signedDataInfo_hashAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the signedDataInfo_new callback.
		/// </summary>
		static Delegate GetSignedDataInfo_newHandler ()
		{
			if (cb_signedDataInfo_new == null)
				cb_signedDataInfo_new = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J) n_SignedDataInfo_new);
			return cb_signedDataInfo_new;
		}

		/// <summary>
		/// Forwards a Java call of signedDataInfo_new and returns the long unchanged.
		/// </summary>
		static long n_SignedDataInfo_new (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SignedDataInfo_new ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java signedDataInfo_new with no arguments and returns a long. The long is of
		/// the type that SignedDataInfo_close and SignedDataInfo_hashAlgInfo take as p0.
		/// </summary>
		[Register ("signedDataInfo_new", "()J", "GetSignedDataInfo_newHandler")]
		public virtual unsafe long SignedDataInfo_new ()
		{
			const string __id = "signedDataInfo_new.()J";
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
		}

	}
}
