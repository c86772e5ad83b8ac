/*
 * Exposes two groups of Java methods on com/galvivo/crypto/foundation/FoundationJNI to C#:
 * simpleAlgInfo and verifier. The _new methods return a long, and the others take a long as their
 * first argument. Every Java method has three parts that work together. A public virtual method
 * packs the arguments into a stack buffer and calls Java through _members. A static n_ callback is
 * what Java invokes when a managed subclass overrides that method; it finds the managed peer and
 * calls the virtual method. A Get…Handler method creates that callback's delegate on first use and
 * caches it, and the Register attribute ties all three to the Java name and JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	public partial class FoundationJNI : global::Java.Lang.Object {

		/// <summary>
		/// Binds to the Java class by its JNI name; every call below finds its Java method through
		/// this object using an id string of the form name.signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/FoundationJNI", typeof (FoundationJNI));

		/// <summary>
		/// Creates the delegate for n_SimpleAlgInfo_algId_J on first call and keeps it in
		/// cb_simpleAlgInfo_algId_J, so later calls return the same delegate;
		/// JNINativeWrapper.CreateDelegate wraps the callback with exception handling for calls
		/// coming from Java.
		/// </summary>
		static Delegate GetSimpleAlgInfo_algId_JHandler ()
		{
			if (cb_simpleAlgInfo_algId_J == null)
				cb_simpleAlgInfo_algId_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_SimpleAlgInfo_algId_J);
			return cb_simpleAlgInfo_algId_J;
		}

		static IntPtr n_SimpleAlgInfo_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// DoNotTransfer finds the managed peer without taking over the Java caller's
			// reference; the AlgId result goes back to Java as a new local JNI reference.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SimpleAlgInfo_algId (p0));
		}

#pragma warning disable 0169
		/// <summary>
		/// Links this method to Java's simpleAlgInfo_algId, which takes a long (J) and returns an
		/// AlgId, and names the handler used when a subclass overrides it.
		/// </summary>
		[Register ("simpleAlgInfo_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetSimpleAlgInfo_algId_JHandler")]
		public unsafe virtual AlgId SimpleAlgInfo_algId (long p0)
		{
			const string __id = "simpleAlgInfo_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
			// One stack slot per Java parameter; the buffer only has to live for the duration of
			// this call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// TransferLocalRef lets the AlgId wrapper take over the local reference Java returned,
			// so it is released through the wrapper rather than left behind.
			return Java.Lang.Object.GetObject<AlgId> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}
#pragma warning restore 0169

		static Delegate GetSimpleAlgInfo_close_JHandler ()
		{
			if (cb_simpleAlgInfo_close_J == null)
				cb_simpleAlgInfo_close_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SimpleAlgInfo_close_J);
			return cb_simpleAlgInfo_close_J;
		}

		static void n_SimpleAlgInfo_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SimpleAlgInfo_close (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Same pattern as simpleAlgInfo_algId, but the Java method returns void (V), so nothing is
		/// converted back.
		/// </summary>
		[Register ("simpleAlgInfo_close", "(J)V", "GetSimpleAlgInfo_close_JHandler")]
		public unsafe virtual void SimpleAlgInfo_close (long p0)
		{
			const string __id = "simpleAlgInfo_close.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// InvokeVirtualVoidMethod dispatches virtually only when this is exactly
			// FoundationJNI; for a managed subclass it makes a non-virtual call to the Java
			// implementation, so an override that calls base does not loop back into itself.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
#pragma warning restore 0169

		static Delegate GetSimpleAlgInfo_newHandler ()
		{
			if (cb_simpleAlgInfo_new == null)
				cb_simpleAlgInfo_new = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_SimpleAlgInfo_new);
			return cb_simpleAlgInfo_new;
		}

		static long n_SimpleAlgInfo_new (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SimpleAlgInfo_new ();
		}

#pragma warning disable 0169
		[Register ("simpleAlgInfo_new", "()J", "GetSimpleAlgInfo_newHandler")]
		public unsafe virtual long SimpleAlgInfo_new ()
		{
			const string __id = "simpleAlgInfo_new.()J";
			// The ()J overload has no parameters, so no argument buffer is built and null is
			// passed instead.
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
		}
#pragma warning restore 0169

		static Delegate GetSimpleAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_Handler ()
		{
			if (cb_simpleAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_ == null)
				cb_simpleAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long>) n_SimpleAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_);
			return cb_simpleAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_;
		}

		static long n_SimpleAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both the peer and the AlgId argument are looked up without taking ownership, because
			// these references belong to the Java caller.
			var __this = Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = Java.Lang.Object.GetObject<AlgId> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.SimpleAlgInfo_new (p0);
		}

#pragma warning disable 0169
		[Register ("simpleAlgInfo_new", "(Lcom/galvivo/crypto/foundation/AlgId;)J", "GetSimpleAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_Handler")]
		public unsafe virtual long SimpleAlgInfo_new (AlgId p0)
		{
			const string __id = "simpleAlgInfo_new.(Lcom/galvivo/crypto/foundation/AlgId;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null AlgId becomes a null Java reference (IntPtr.Zero); the cast to
				// Java.Lang.Object is how its JNI handle is read.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
			} finally {
				// Keeps p0 reachable until Java returns, so its wrapper cannot be collected while
				// the call still uses its handle.
				GC.KeepAlive (p0);
			}
		}
#pragma warning restore 0169

		static Delegate GetVerifier_appendData_JarrayBHandler ()
		{
			if (cb_verifier_appendData_JarrayB == null)
				cb_verifier_appendData_JarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr>) n_Verifier_appendData_JarrayB);
			return cb_verifier_appendData_JarrayB;
		}

		static void n_Verifier_appendData_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java byte[] elements into a new managed array before the managed
			// override runs.
			var p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Verifier_appendData (p0, p1);
			// Writes the managed array back into the Java array, so changes made by the override
			// are visible to the Java caller; skipped when Java passed null.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}

#pragma warning disable 0169
		[Register ("verifier_appendData", "(J[B)V", "GetVerifier_appendData_JarrayBHandler")]
		public unsafe virtual void Verifier_appendData (long p0, byte[] p1)
		{
			const string __id = "verifier_appendData.(J[B)V";
			// The managed bytes are copied into a new Java array, and Java receives that array in
			// place of p1.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// After the call, the Java array's contents are copied back into p1 so in-place
				// changes by Java reach the caller, and then the local reference is deleted; this
				// also runs when the Java call throws.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p1);
			}
		}
#pragma warning restore 0169

		static Delegate GetVerifier_close_JHandler ()
		{
			if (cb_verifier_close_J == null)
				cb_verifier_close_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_Verifier_close_J);
			return cb_verifier_close_J;
		}

		static void n_Verifier_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Verifier_close (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Same shape as SimpleAlgInfo_close: one long argument and a void return.
		/// </summary>
		[Register ("verifier_close", "(J)V", "GetVerifier_close_JHandler")]
		public unsafe virtual void Verifier_close (long p0)
		{
			const string __id = "verifier_close.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
#pragma warning restore 0169

		static Delegate GetVerifier_newHandler ()
		{
			if (cb_verifier_new == null)
				cb_verifier_new = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_Verifier_new);
			return cb_verifier_new;
		}

		static long n_Verifier_new (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Verifier_new ();
		}

#pragma warning disable 0169
		[Register ("verifier_new", "()J", "GetVerifier_newHandler")]
		public unsafe virtual long Verifier_new ()
		{
			const string __id = "verifier_new.()J";
			// Like SimpleAlgInfo_new(), takes no argument and returns the Java long as is.
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
		}
#pragma warning restore 0169

		static Delegate GetVerifier_reset_JarrayBHandler ()
		{
			if (cb_verifier_reset_JarrayB == null)
				cb_verifier_reset_JarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr>) n_Verifier_reset_JarrayB);
			return cb_verifier_reset_JarrayB;
		}

		static void n_Verifier_reset_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Mirrors n_Verifier_appendData_JarrayB: the array is copied in, passed to
			// Verifier_reset, and copied back when it is not null.
			__this.Verifier_reset (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}

#pragma warning disable 0169
		[Register ("verifier_reset", "(J[B)V", "GetVerifier_reset_JarrayBHandler")]
		public unsafe virtual void Verifier_reset (long p0, byte[] p1)
		{
			const string __id = "verifier_reset.(J[B)V";
			// Uses the same copy-in, copy-back handling of the byte array as Verifier_appendData.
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
				GC.KeepAlive (p1);
			}
		}
#pragma warning restore 0169

		static Delegate GetVerifier_verify_JLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_verifier_verify_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_verifier_verify_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr, bool>) n_Verifier_verify_JLcom_galvivo_crypto_foundation_PublicKey_);
			return cb_verifier_verify_JLcom_galvivo_crypto_foundation_PublicKey_;
		}

		static bool n_Verifier_verify_JLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The PublicKey argument is wrapped as an IPublicKey peer without taking ownership,
			// and the Java boolean (Z) comes back as bool.
			var p1 = Java.Lang.Object.GetObject<IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.Verifier_verify (p0, p1);
		}

#pragma warning disable 0169
		[Register ("verifier_verify", "(JLcom/galvivo/crypto/foundation/PublicKey;)Z", "GetVerifier_verify_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public unsafe virtual bool Verifier_verify (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1)
		{
			const string __id = "verifier_verify.(JLcom/galvivo/crypto/foundation/PublicKey;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// For this cast to succeed, the key must be backed by a Java.Lang.Object;
				// otherwise InvalidCastException is thrown before Java is called. A null key is
				// sent as IntPtr.Zero.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}
#pragma warning restore 0169
	}
}
