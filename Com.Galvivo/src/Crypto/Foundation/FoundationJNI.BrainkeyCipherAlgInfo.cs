/*
 * Exposes Java methods of com.galvivo.crypto.foundation.FoundationJNI to managed code for brainkey
 * client and server, cipher algorithm info and compound key algorithm info. Each public virtual
 * wrapper packs its arguments into a stackalloc JniArgumentValue array and calls through _members,
 * naming the Java method by a "name.signature" string. Most wrappers also have a static
 * Get...Handler and n_... pair, which lets Java call back into a managed subclass that overrides
 * the wrapper. Byte arrays cross the boundary as fresh copies, and after the call their contents
 * are copied back, so edits made on either side reach the caller. Object arguments are passed as
 * their Java handles and kept alive until the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	public partial class FoundationJNI : global::Java.Lang.Object {

#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on BrainkeyClient_new names this method as its connector. It
		/// hands the runtime a delegate for n_BrainkeyClient_new so that Java calls to
		/// brainkeyClient_new on a managed subclass reach the C# override.
		/// </summary>
		static Delegate GetBrainkeyClient_newHandler ()
		{
			// The first call builds the marshalling delegate and stores it in the static
			// cb_brainkeyClient_new field. Every later call returns that same cached instance
			// instead of wrapping the method again.
			if (cb_brainkeyClient_new == null)
				cb_brainkeyClient_new = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_BrainkeyClient_new);
			return cb_brainkeyClient_new;
		}

		/// <summary>
		/// Entry point for Java-to-managed calls. jnienv is the calling thread's JNI environment,
		/// and native__this is the Java object whose method was invoked.
		/// </summary>
		static long n_BrainkeyClient_new (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer behind the Java reference. DoNotTransfer leaves ownership of
			// that reference with the JNI caller, so it is not released here.
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch, so a subclass override runs. The long it returns goes straight
			// back to Java as the J result.
			return __this.BrainkeyClient_new ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='brainkeyClient_deblind' and count(parameter)=5 and parameter[1][@type='long'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]'] and parameter[5][@type='byte[]']]"
		[Register ("brainkeyClient_deblind", "(J[B[B[B[B)[B", "GetBrainkeyClient_deblind_JarrayBarrayBarrayBarrayBHandler")]
		public unsafe virtual byte[] BrainkeyClient_deblind (long p0, byte[] p1, byte[] p2, byte[] p3, byte[] p4)
		{
			// Copies each managed array into a new Java array before the call, in argument order
			// p1 to p4. Each resulting local reference is released in the finally block below.
			global::System.IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			global::System.IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			global::System.IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			global::System.IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			try {
				// Five slots, in the order the (J[B[B[B[B)[B signature declares: one long, then
				// four byte arrays. Reordering these slots would pass values to the wrong Java
				// parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				// The string must match the JNI name and signature in the Register attribute
				// exactly, or the Java method lookup fails.
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("brainkeyClient_deblind.(J[B[B[B[B)[B", this, __args);
				// TransferLocalRef hands the returned local reference to GetArray, which copies
				// the Java byte array into a new managed byte[] and releases the reference.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Runs even if the call throws. Any bytes Java wrote into its copy of p1 are
				// copied back into the caller's array, and then the local reference is freed. A
				// null p1 has no copy-back and no delete.
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p3 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				if (p4 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
			
				// Keeps the four managed arrays reachable until the copy-back above has finished
				// with them.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
				GC.KeepAlive (p4);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='brainkeyClient_new' and count(parameter)=0]"
		[Register ("brainkeyClient_new", "()J", "GetBrainkeyClient_newHandler")]
		public unsafe virtual long BrainkeyClient_new ()
		{
			// Takes no arguments, so null is passed in place of an argument array. The Java long
			// comes back unchanged.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("brainkeyClient_new.()J", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as the other handlers, but the delegate is an Action because the Java
		/// method returns void. It takes a long and one object reference after jnienv and this.
		/// </summary>
		static Delegate GetBrainkeyClient_setOperationRandom_JLcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_brainkeyClient_setOperationRandom_JLcom_galvivo_crypto_foundation_Random_ == null)
				cb_brainkeyClient_setOperationRandom_JLcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr>) n_BrainkeyClient_setOperationRandom_JLcom_galvivo_crypto_foundation_Random_);
			return cb_brainkeyClient_setOperationRandom_JLcom_galvivo_crypto_foundation_Random_;
		}

		static void n_BrainkeyClient_setOperationRandom_JLcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves the Java Random argument to its managed IRandom wrapper without taking
			// ownership of the incoming reference.
			global::Com.Galvivo.Crypto.Foundation.IRandom p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.BrainkeyClient_setOperationRandom (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='brainkeyClient_setOperationRandom' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("brainkeyClient_setOperationRandom", "(JLcom/galvivo/crypto/foundation/Random;)V", "GetBrainkeyClient_setOperationRandom_JLcom_galvivo_crypto_foundation_Random_Handler")]
		public unsafe virtual void BrainkeyClient_setOperationRandom (long p0, global::Com.Galvivo.Crypto.Foundation.IRandom p1)
		{
			// The try exists only so the finally can keep p1 alive. No local references are
			// created here that would need releasing.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null IRandom becomes IntPtr.Zero, which Java receives as null. Otherwise the
				// cast to Java.Lang.Object throws InvalidCastException if the IRandom
				// implementation does not derive from that class.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("brainkeyClient_setOperationRandom.(JLcom/galvivo/crypto/foundation/Random;)V", this, __args);
			} finally {
				// Stops the collector from finalizing p1 while Java may still be using the handle
				// taken from it during the call.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for brainkeyClient_setRandom. It has the same delegate shape as the
		/// setOperationRandom handler: JNIEnv, this, long, object reference, void result.
		/// </summary>
		static Delegate GetBrainkeyClient_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_brainkeyClient_setRandom_JLcom_galvivo_crypto_foundation_Random_ == null)
				cb_brainkeyClient_setRandom_JLcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr>) n_BrainkeyClient_setRandom_JLcom_galvivo_crypto_foundation_Random_);
			return cb_brainkeyClient_setRandom_JLcom_galvivo_crypto_foundation_Random_;
		}

		/// <summary>
		/// Callback path for brainkeyClient_setRandom. Both references are resolved without taking
		/// ownership, then the managed override is called.
		/// </summary>
		static void n_BrainkeyClient_setRandom_JLcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IRandom p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.BrainkeyClient_setRandom (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='brainkeyClient_setRandom' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("brainkeyClient_setRandom", "(JLcom/galvivo/crypto/foundation/Random;)V", "GetBrainkeyClient_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler")]
		public unsafe virtual void BrainkeyClient_setRandom (long p0, global::Com.Galvivo.Crypto.Foundation.IRandom p1)
		{
			// Same marshalling as BrainkeyClient_setOperationRandom. The two differ only in the
			// Java method named in the invoke string.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("brainkeyClient_setRandom.(JLcom/galvivo/crypto/foundation/Random;)V", this, __args);
			} finally {
				// p1's handle must stay valid until the Java call returns.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for brainkeyClient_setupDefaults, whose only argument is a long.
		/// </summary>
		static Delegate GetBrainkeyClient_setupDefaults_JHandler ()
		{
			if (cb_brainkeyClient_setupDefaults_J == null)
				cb_brainkeyClient_setupDefaults_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_BrainkeyClient_setupDefaults_J);
			return cb_brainkeyClient_setupDefaults_J;
		}

		/// <summary>
		/// Passes the long through to the managed override. Nothing has to be copied back because
		/// no array or object argument is involved.
		/// </summary>
		static void n_BrainkeyClient_setupDefaults_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BrainkeyClient_setupDefaults (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='brainkeyClient_setupDefaults' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("brainkeyClient_setupDefaults", "(J)V", "GetBrainkeyClient_setupDefaults_JHandler")]
		public unsafe virtual void BrainkeyClient_setupDefaults (long p0)
		{
			// A single slot is enough for the (J)V signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("brainkeyClient_setupDefaults.(J)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for brainkeyServer_close. It has the same long-in, void-out shape as the
		/// setupDefaults handlers.
		/// </summary>
		static Delegate GetBrainkeyServer_close_JHandler ()
		{
			if (cb_brainkeyServer_close_J == null)
				cb_brainkeyServer_close_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_BrainkeyServer_close_J);
			return cb_brainkeyServer_close_J;
		}

		/// <summary>
		/// Callback path for brainkeyServer_close. The long is passed to the override unchanged.
		/// </summary>
		static void n_BrainkeyServer_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BrainkeyServer_close (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='brainkeyServer_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("brainkeyServer_close", "(J)V", "GetBrainkeyServer_close_JHandler")]
		public unsafe virtual void BrainkeyServer_close (long p0)
		{
			// Calls brainkeyServer_close with the given long. The call returns nothing.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("brainkeyServer_close.(J)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate returns IntPtr because the Java result is a byte array and has to go back
		/// as a JNI reference.
		/// </summary>
		static Delegate GetBrainkeyServer_generateIdentitySecret_JHandler ()
		{
			if (cb_brainkeyServer_generateIdentitySecret_J == null)
				cb_brainkeyServer_generateIdentitySecret_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_BrainkeyServer_generateIdentitySecret_J);
			return cb_brainkeyServer_generateIdentitySecret_J;
		}

		/// <summary>
		/// Callback path whose result is an array. The managed byte[] from the override is
		/// converted before it returns to Java.
		/// </summary>
		static IntPtr n_BrainkeyServer_generateIdentitySecret_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray creates a new Java byte array filled from the managed result and returns
			// its local reference as the Java return value.
			return JNIEnv.NewArray (__this.BrainkeyServer_generateIdentitySecret (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='brainkeyServer_generateIdentitySecret' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("brainkeyServer_generateIdentitySecret", "(J)[B", "GetBrainkeyServer_generateIdentitySecret_JHandler")]
		public unsafe virtual byte[] BrainkeyServer_generateIdentitySecret (long p0)
		{
			// One long argument goes in and a byte[] comes out. The result is converted inline on
			// the line below.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The Java array reference is handed to GetArray with TransferLocalRef, so it is
			// copied into a managed byte[] and then released in a single expression.
			return (byte[]) global::Android.Runtime.JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("brainkeyServer_generateIdentitySecret.(J)[B", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate shape matches (J[B[B)[B: a long, two array references, and an array
		/// reference as the result.
		/// </summary>
		static Delegate GetBrainkeyServer_harden_JarrayBarrayBHandler ()
		{
			if (cb_brainkeyServer_harden_JarrayBarrayB == null)
				cb_brainkeyServer_harden_JarrayBarrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr, IntPtr, IntPtr>) n_BrainkeyServer_harden_JarrayBarrayB);
			return cb_brainkeyServer_harden_JarrayBarrayB;
		}

		/// <summary>
		/// Callback path with array arguments. Java's arrays are copied into managed arrays, passed
		/// to the override, and then written back.
		/// </summary>
		static IntPtr n_BrainkeyServer_harden_JarrayBarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer makes a managed copy of Java's array but leaves the reference itself
			// with the JNI caller.
			byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result array is built before the copy-back below. Any changes the override made
			// to p1 or p2 are still written to Java's arrays afterwards.
			IntPtr __ret = JNIEnv.NewArray (__this.BrainkeyServer_harden (p0, p1, p2));
			// Writes the managed contents back into the Java array, so a Java caller sees any
			// in-place edits the override made. A null p1 is skipped.
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='brainkeyServer_harden' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]']]"
		[Register ("brainkeyServer_harden", "(J[B[B)[B", "GetBrainkeyServer_harden_JarrayBarrayBHandler")]
		public unsafe virtual byte[] BrainkeyServer_harden (long p0, byte[] p1, byte[] p2)
		{
			// The managed-to-Java direction of harden: two arrays are copied out before the call
			// and copied back in the finally block.
			global::System.IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			global::System.IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("brainkeyServer_harden.(J[B[B)[B", this, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Copy-back and release for p1, then for p2. Each runs even when the Java call
				// throws.
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
			
				// Keeps both managed arrays reachable until the copy-back has used them.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for brainkeyServer_new, with no arguments after JNIEnv and this.
		/// </summary>
		static Delegate GetBrainkeyServer_newHandler ()
		{
			if (cb_brainkeyServer_new == null)
				cb_brainkeyServer_new = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_BrainkeyServer_new);
			return cb_brainkeyServer_new;
		}

		/// <summary>
		/// Callback path for brainkeyServer_new. The override's long result goes back to Java as
		/// is.
		/// </summary>
		static long n_BrainkeyServer_new (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BrainkeyServer_new ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='brainkeyServer_new' and count(parameter)=0]"
		[Register ("brainkeyServer_new", "()J", "GetBrainkeyServer_newHandler")]
		public unsafe virtual long BrainkeyServer_new ()
		{
			// No argument array is needed for the ()J signature.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("brainkeyServer_new.()J", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for brainkeyServer_setOperationRandom. It mirrors the client-side handler for
		/// setOperationRandom.
		/// </summary>
		static Delegate GetBrainkeyServer_setOperationRandom_JLcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_brainkeyServer_setOperationRandom_JLcom_galvivo_crypto_foundation_Random_ == null)
				cb_brainkeyServer_setOperationRandom_JLcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr>) n_BrainkeyServer_setOperationRandom_JLcom_galvivo_crypto_foundation_Random_);
			return cb_brainkeyServer_setOperationRandom_JLcom_galvivo_crypto_foundation_Random_;
		}

		/// <summary>
		/// Resolves this and the Random argument without ownership, then dispatches to the
		/// server-side override.
		/// </summary>
		static void n_BrainkeyServer_setOperationRandom_JLcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IRandom p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.BrainkeyServer_setOperationRandom (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='brainkeyServer_setOperationRandom' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("brainkeyServer_setOperationRandom", "(JLcom/galvivo/crypto/foundation/Random;)V", "GetBrainkeyServer_setOperationRandom_JLcom_galvivo_crypto_foundation_Random_Handler")]
		public unsafe virtual void BrainkeyServer_setOperationRandom (long p0, global::Com.Galvivo.Crypto.Foundation.IRandom p1)
		{
			// Server-side counterpart of BrainkeyClient_setOperationRandom with identical argument
			// handling.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// As on the client side, null becomes a Java null, and a non-null IRandom must be
				// a Java.Lang.Object to supply a handle.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("brainkeyServer_setOperationRandom.(JLcom/galvivo/crypto/foundation/Random;)V", this, __args);
			} finally {
				// Holds p1 until the Java call has returned.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for brainkeyServer_setRandom, cached in its own static field.
		/// </summary>
		static Delegate GetBrainkeyServer_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_brainkeyServer_setRandom_JLcom_galvivo_crypto_foundation_Random_ == null)
				cb_brainkeyServer_setRandom_JLcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr>) n_BrainkeyServer_setRandom_JLcom_galvivo_crypto_foundation_Random_);
			return cb_brainkeyServer_setRandom_JLcom_galvivo_crypto_foundation_Random_;
		}

		/// <summary>
		/// Callback path that dispatches to BrainkeyServer_setRandom on the managed peer.
		/// </summary>
		static void n_BrainkeyServer_setRandom_JLcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IRandom p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.BrainkeyServer_setRandom (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='brainkeyServer_setRandom' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("brainkeyServer_setRandom", "(JLcom/galvivo/crypto/foundation/Random;)V", "GetBrainkeyServer_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler")]
		public unsafe virtual void BrainkeyServer_setRandom (long p0, global::Com.Galvivo.Crypto.Foundation.IRandom p1)
		{
			// Marshals the long and the IRandom handle the same way as the other setRandom
			// wrappers.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("brainkeyServer_setRandom.(JLcom/galvivo/crypto/foundation/Random;)V", this, __args);
			} finally {
				// Keeps the IRandom peer alive for the duration of the call.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for brainkeyServer_setupDefaults.
		/// </summary>
		static Delegate GetBrainkeyServer_setupDefaults_JHandler ()
		{
			if (cb_brainkeyServer_setupDefaults_J == null)
				cb_brainkeyServer_setupDefaults_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_BrainkeyServer_setupDefaults_J);
			return cb_brainkeyServer_setupDefaults_J;
		}

		/// <summary>
		/// Callback path for brainkeyServer_setupDefaults. Only a long crosses, so nothing is
		/// copied back.
		/// </summary>
		static void n_BrainkeyServer_setupDefaults_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BrainkeyServer_setupDefaults (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='brainkeyServer_setupDefaults' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("brainkeyServer_setupDefaults", "(J)V", "GetBrainkeyServer_setupDefaults_JHandler")]
		public unsafe virtual void BrainkeyServer_setupDefaults (long p0)
		{
			// Single long argument matching the (J)V signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("brainkeyServer_setupDefaults.(J)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate returns IntPtr because the Java result is an AlgId object reference.
		/// </summary>
		static Delegate GetCipherAlgInfo_algId_JHandler ()
		{
			if (cb_cipherAlgInfo_algId_J == null)
				cb_cipherAlgInfo_algId_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_CipherAlgInfo_algId_J);
			return cb_cipherAlgInfo_algId_J;
		}

		/// <summary>
		/// Callback path that returns an object. The managed AlgId must be turned back into a JNI
		/// reference for Java.
		/// </summary>
		static IntPtr n_CipherAlgInfo_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle produces a local reference to the AlgId's Java object, which JNI
			// then returns to the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.CipherAlgInfo_algId (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='cipherAlgInfo_algId' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("cipherAlgInfo_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetCipherAlgInfo_algId_JHandler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.AlgId CipherAlgInfo_algId (long p0)
		{
			// One long argument. The AlgId result is wrapped on the line below.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// GetObject with TransferLocalRef takes over the returned reference and gives back the
			// matching managed AlgId wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (_members.InstanceMethods.InvokeVirtualObjectMethod ("cipherAlgInfo_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for cipherAlgInfo_close.
		/// </summary>
		static Delegate GetCipherAlgInfo_close_JHandler ()
		{
			if (cb_cipherAlgInfo_close_J == null)
				cb_cipherAlgInfo_close_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_CipherAlgInfo_close_J);
			return cb_cipherAlgInfo_close_J;
		}

		/// <summary>
		/// Callback path for cipherAlgInfo_close. It passes the long through and returns nothing.
		/// </summary>
		static void n_CipherAlgInfo_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CipherAlgInfo_close (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='cipherAlgInfo_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("cipherAlgInfo_close", "(J)V", "GetCipherAlgInfo_close_JHandler")]
		public unsafe virtual void CipherAlgInfo_close (long p0)
		{
			// Calls cipherAlgInfo_close with the given long.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("cipherAlgInfo_close.(J)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the parameterless cipherAlgInfo_new. Its cached field is separate from the
		/// one used by the two-argument overload below.
		/// </summary>
		static Delegate GetCipherAlgInfo_newHandler ()
		{
			if (cb_cipherAlgInfo_new == null)
				cb_cipherAlgInfo_new = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_CipherAlgInfo_new);
			return cb_cipherAlgInfo_new;
		}

		/// <summary>
		/// Callback path for cipherAlgInfo_new with no arguments.
		/// </summary>
		static long n_CipherAlgInfo_new (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CipherAlgInfo_new ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='cipherAlgInfo_new' and count(parameter)=0]"
		[Register ("cipherAlgInfo_new", "()J", "GetCipherAlgInfo_newHandler")]
		public unsafe virtual long CipherAlgInfo_new ()
		{
			// The Java class has two cipherAlgInfo_new methods. The "()J" part of this string
			// selects the no-argument one.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("cipherAlgInfo_new.()J", this, null);
		}

#pragma warning disable 0169
		static Delegate GetCipherAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler ()
		{
			// The delegate type lists JNIEnv, this, the AlgId reference and the array reference,
			// then the long result. It has to line up with the
			// (Lcom/galvivo/crypto/foundation/AlgId;[B)J signature.
			if (cb_cipherAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_arrayB == null)
				cb_cipherAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, long>) n_CipherAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_arrayB);
			return cb_cipherAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
		}

		/// <summary>
		/// Callback path for the (AlgId, byte[]) overload. Both arguments are resolved without
		/// taking ownership of Java's references.
		/// </summary>
		static long n_CipherAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Copies Java's byte array into a managed array so the override can read and modify
			// it.
			byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result is held in __ret so the array copy-back can run before it is returned.
			long __ret = __this.CipherAlgInfo_new (p0, p1);
			// Writes any changes the override made to p1 back into Java's array. A null p1 is
			// skipped.
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='cipherAlgInfo_new' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.AlgId'] and parameter[2][@type='byte[]']]"
		[Register ("cipherAlgInfo_new", "(Lcom/galvivo/crypto/foundation/AlgId;[B)J", "GetCipherAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler")]
		public unsafe virtual long CipherAlgInfo_new (global::Com.Galvivo.Crypto.Foundation.AlgId p0, byte[] p1)
		{
			// Creates the Java copy of p1 up front, so the finally block can copy it back and
			// release it.
			global::System.IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null AlgId is sent as a Java null. Otherwise the wrapper's handle is passed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// The value is returned from inside the try, but the finally still copies p1 back
				// and releases its reference before the caller receives the long.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("cipherAlgInfo_new.(Lcom/galvivo/crypto/foundation/AlgId;[B)J", this, __args);
			} finally {
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps the AlgId wrapper and the byte array alive until the call and the
				// copy-back are done.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for cipherAlgInfo_nonce, whose delegate returns a JNI array reference.
		/// </summary>
		static Delegate GetCipherAlgInfo_nonce_JHandler ()
		{
			if (cb_cipherAlgInfo_nonce_J == null)
				cb_cipherAlgInfo_nonce_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_CipherAlgInfo_nonce_J);
			return cb_cipherAlgInfo_nonce_J;
		}

		/// <summary>
		/// Callback path returning the override's byte[] to Java.
		/// </summary>
		static IntPtr n_CipherAlgInfo_nonce_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java receives a new array copied from the managed result, not the managed array
			// itself.
			return JNIEnv.NewArray (__this.CipherAlgInfo_nonce (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='cipherAlgInfo_nonce' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("cipherAlgInfo_nonce", "(J)[B", "GetCipherAlgInfo_nonce_JHandler")]
		public unsafe virtual byte[] CipherAlgInfo_nonce (long p0)
		{
			// One long argument. The byte[] result is copied out and its reference released in the
			// expression on the next line.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return (byte[]) global::Android.Runtime.JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("cipherAlgInfo_nonce.(J)[B", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for compoundKeyAlgInfo_algId. It has the same long-in, object-out shape as the
		/// cipherAlgInfo_algId handler.
		/// </summary>
		static Delegate GetCompoundKeyAlgInfo_algId_JHandler ()
		{
			if (cb_compoundKeyAlgInfo_algId_J == null)
				cb_compoundKeyAlgInfo_algId_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_CompoundKeyAlgInfo_algId_J);
			return cb_compoundKeyAlgInfo_algId_J;
		}

		/// <summary>
		/// Callback path that turns the override's AlgId into a JNI reference for Java.
		/// </summary>
		static IntPtr n_CompoundKeyAlgInfo_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CompoundKeyAlgInfo_algId (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='compoundKeyAlgInfo_algId' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("compoundKeyAlgInfo_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetCompoundKeyAlgInfo_algId_JHandler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.AlgId CompoundKeyAlgInfo_algId (long p0)
		{
			// Same marshalling as CipherAlgInfo_algId, aimed at compoundKeyAlgInfo_algId.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// TransferLocalRef lets GetObject take over and release the returned reference while
			// producing the managed AlgId.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (_members.InstanceMethods.InvokeVirtualObjectMethod ("compoundKeyAlgInfo_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
