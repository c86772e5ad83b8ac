/*
 * Lets managed code call a set of Java instance methods on FoundationJNI through JNI, and lets
 * Java call back into managed overrides of the same methods. Each public virtual method builds a
 * JNI argument array and calls the Java method by its name-and-signature id; object and array
 * results are turned back into managed values. Each static Get...Handler and n_... pair forms the
 * reverse path: the handler lazily creates and caches a delegate over the n_ method, and the n_
 * method finds the managed peer of the Java object and calls the virtual method. The long first
 * argument is passed through unchanged; this code never reads it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

	public partial class FoundationJNI : global::Java.Lang.Object {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='pkcs8Serializer_setupDefaults' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("pkcs8Serializer_setupDefaults", "(J)V", "GetPkcs8Serializer_setupDefaults_JHandler")]
		public virtual unsafe void Pkcs8Serializer_setupDefaults (long p0)
		{
			// The id is the Java method name, a dot, then its JNI signature; "(J)V" means one Java
			// long in and nothing back. It must match the Java declaration exactly or the method
			// lookup fails at call time.
			const string __id = "pkcs8Serializer_setupDefaults.(J)V";
			// The argument array lives on the stack, so nothing is allocated on the heap, and the
			// pointer is only valid until this method returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The call is dispatched virtually on the Java side, so a Java subclass override of
			// the method runs instead of the base method.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// The Register attribute on RandomPadding_algId names this connector. The runtime asks it
		/// for a callable delegate when a managed subclass overrides that method and Java needs to
		/// call the override.
		/// </summary>
		static Delegate GetRandomPadding_algId_JHandler ()
		{
			// The delegate is built on first request and cached in a static field, so later
			// registrations reuse the same instance. The cast to the delegate type has to match
			// the parameters and return type of n_RandomPadding_algId_J exactly.
			if (cb_randomPadding_algId_J == null)
				cb_randomPadding_algId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_RandomPadding_algId_J);
			return cb_randomPadding_algId_J;
		}

		/// <summary>
		/// Java invokes this with the JNI environment, the Java object, and the long argument. It
		/// returns a JNI handle rather than a managed object.
		/// </summary>
		static IntPtr n_RandomPadding_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// DoNotTransfer is used because the reference to the Java object belongs to the JNI
			// caller and must not be released here. ToLocalJniHandle hands back a new local
			// reference to the returned AlgId, so Java receives a handle it can use after this
			// frame ends.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RandomPadding_algId (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='randomPadding_algId' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("randomPadding_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetRandomPadding_algId_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId RandomPadding_algId (long p0)
		{
			// The "L...;" return part means the Java method returns an object of the AlgId class.
			const string __id = "randomPadding_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// TransferLocalRef gives ownership of the returned local reference to GetObject, so
			// this method does not delete it. The result is the managed wrapper for that Java
			// object.
			return Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetRandomPadding_close_JHandler ()
		{
			if (cb_randomPadding_close_J == null)
				cb_randomPadding_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_RandomPadding_close_J);
			return cb_randomPadding_close_J;
		}

		/// <summary>
		/// This is the callback for RandomPadding_close. It resolves the managed peer of the Java
		/// object and forwards the long unchanged, with no return value.
		/// </summary>
		static void n_RandomPadding_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RandomPadding_close (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='randomPadding_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("randomPadding_close", "(J)V", "GetRandomPadding_close_JHandler")]
		public virtual unsafe void RandomPadding_close (long p0)
		{
			// "(J)V" means one long in and nothing back, the same shape as the
			// Pkcs8Serializer_setupDefaults call above.
			const string __id = "randomPadding_close.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// The connector's long name includes the JNI parameter types so that it stays distinct
		/// from other overloads. The cached delegate works the same way as in the other handlers.
		/// </summary>
		static Delegate GetRandomPadding_configure_JLcom_galvivo_crypto_foundation_PaddingParams_Handler ()
		{
			if (cb_randomPadding_configure_JLcom_galvivo_crypto_foundation_PaddingParams_ == null)
				cb_randomPadding_configure_JLcom_galvivo_crypto_foundation_PaddingParams_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_RandomPadding_configure_JLcom_galvivo_crypto_foundation_PaddingParams_);
			return cb_randomPadding_configure_JLcom_galvivo_crypto_foundation_PaddingParams_;
		}

		static void n_RandomPadding_configure_JLcom_galvivo_crypto_foundation_PaddingParams_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			// Before the override runs, both the Java receiver and the object argument are wrapped
			// as managed peers.
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The PaddingParams argument is wrapped without taking ownership, because the caller
			// still owns its local reference.
			global::Com.Galvivo.Crypto.Foundation.PaddingParams p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.PaddingParams> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.RandomPadding_configure (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='randomPadding_configure' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PaddingParams']]"
		[Register ("randomPadding_configure", "(JLcom/galvivo/crypto/foundation/PaddingParams;)V", "GetRandomPadding_configure_JLcom_galvivo_crypto_foundation_PaddingParams_Handler")]
		public virtual unsafe void RandomPadding_configure (long p0, global::Com.Galvivo.Crypto.Foundation.PaddingParams p1)
		{
			// In this signature, "J" is the long and
			// "Lcom/galvivo/crypto/foundation/PaddingParams;" is the object parameter, in that
			// order.
			const string __id = "randomPadding_configure.(JLcom/galvivo/crypto/foundation/PaddingParams;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null p1 is sent as a zero handle, which Java sees as null. A non-null p1 must
				// be a Java.Lang.Object, because only that type carries the JNI Handle passed
				// here.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// This keeps p1 reachable until the Java call has returned. Without it, the
				// wrapper could be collected and its handle released while Java is still using it.
				GC.KeepAlive (p1);
			}
		}

		static Delegate GetRandomPadding_finishDataProcessing_JHandler ()
		{
			if (cb_randomPadding_finishDataProcessing_J == null)
				cb_randomPadding_finishDataProcessing_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_RandomPadding_finishDataProcessing_J);
			return cb_randomPadding_finishDataProcessing_J;
		}

		/// <summary>
		/// This is the callback for the byte-array-returning RandomPadding_finishDataProcessing;
		/// "_L" in its delegate type matches its handle result.
		/// </summary>
		static IntPtr n_RandomPadding_finishDataProcessing_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// JNIEnv.NewArray copies the managed byte array returned by the override into a new
			// Java byte[], and the local reference to that array is returned to the Java caller.
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RandomPadding_finishDataProcessing (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='randomPadding_finishDataProcessing' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("randomPadding_finishDataProcessing", "(J)[B", "GetRandomPadding_finishDataProcessing_JHandler")]
		public virtual unsafe byte[] RandomPadding_finishDataProcessing (long p0)
		{
			// "[B" is the JNI descriptor for a Java byte[] result.
			const string __id = "randomPadding_finishDataProcessing.(J)[B";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// GetArray copies the Java byte[] into a new managed byte[] and takes ownership of the
			// local reference. Changing the returned managed array has no effect on Java memory.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate GetRandomPadding_finishPaddedDataProcessing_JHandler ()
		{
			if (cb_randomPadding_finishPaddedDataProcessing_J == null)
				cb_randomPadding_finishPaddedDataProcessing_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_RandomPadding_finishPaddedDataProcessing_J);
			return cb_randomPadding_finishPaddedDataProcessing_J;
		}

		/// <summary>
		/// This has the same shape as n_RandomPadding_finishDataProcessing_J. The override's
		/// managed byte[] is copied into a fresh Java array for the caller.
		/// </summary>
		static IntPtr n_RandomPadding_finishPaddedDataProcessing_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RandomPadding_finishPaddedDataProcessing (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='randomPadding_finishPaddedDataProcessing' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("randomPadding_finishPaddedDataProcessing", "(J)[B", "GetRandomPadding_finishPaddedDataProcessing_JHandler")]
		public virtual unsafe byte[] RandomPadding_finishPaddedDataProcessing (long p0)
		{
			const string __id = "randomPadding_finishPaddedDataProcessing.(J)[B";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// As in RandomPadding_finishDataProcessing, the result is copied out of Java and the
			// local reference is consumed.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate GetRandomPadding_finishPaddedDataProcessingOutLen_JHandler ()
		{
			if (cb_randomPadding_finishPaddedDataProcessingOutLen_J == null)
				cb_randomPadding_finishPaddedDataProcessingOutLen_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_RandomPadding_finishPaddedDataProcessingOutLen_J);
			return cb_randomPadding_finishPaddedDataProcessingOutLen_J;
		}

		/// <summary>
		/// Primitive int results cross JNI directly, with no references to create or release.
		/// </summary>
		static int n_RandomPadding_finishPaddedDataProcessingOutLen_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			return Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RandomPadding_finishPaddedDataProcessingOutLen (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='randomPadding_finishPaddedDataProcessingOutLen' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("randomPadding_finishPaddedDataProcessingOutLen", "(J)I", "GetRandomPadding_finishPaddedDataProcessingOutLen_JHandler")]
		public virtual unsafe int RandomPadding_finishPaddedDataProcessingOutLen (long p0)
		{
			const string __id = "randomPadding_finishPaddedDataProcessingOutLen.(J)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// InvokeVirtualInt32Method returns the Java int as-is; there is no handle to manage.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		static Delegate GetRandomPadding_len_JHandler ()
		{
			if (cb_randomPadding_len_J == null)
				cb_randomPadding_len_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_RandomPadding_len_J);
			return cb_randomPadding_len_J;
		}

		/// <summary>
		/// This has the same int-returning callback shape as
		/// n_RandomPadding_finishPaddedDataProcessingOutLen_J.
		/// </summary>
		static int n_RandomPadding_len_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			return Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RandomPadding_len (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='randomPadding_len' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("randomPadding_len", "(J)I", "GetRandomPadding_len_JHandler")]
		public virtual unsafe int RandomPadding_len (long p0)
		{
			const string __id = "randomPadding_len.(J)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// "(J)I" means one long in and a Java int back, which is returned unchanged.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		static Delegate GetRandomPadding_lenMax_JHandler ()
		{
			if (cb_randomPadding_lenMax_J == null)
				cb_randomPadding_lenMax_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_RandomPadding_lenMax_J);
			return cb_randomPadding_lenMax_J;
		}

		/// <summary>
		/// This is the callback for RandomPadding_lenMax; the int produced by the managed override
		/// goes straight back to Java.
		/// </summary>
		static int n_RandomPadding_lenMax_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			return Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RandomPadding_lenMax (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='randomPadding_lenMax' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("randomPadding_lenMax", "(J)I", "GetRandomPadding_lenMax_JHandler")]
		public virtual unsafe int RandomPadding_lenMax (long p0)
		{
			const string __id = "randomPadding_lenMax.(J)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// This works the same way as RandomPadding_len, only with a different Java method id.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		static Delegate GetRandomPadding_newHandler ()
		{
			if (cb_randomPadding_new == null)
				cb_randomPadding_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_RandomPadding_new);
			return cb_randomPadding_new;
		}

		/// <summary>
		/// The callback takes no argument besides the environment and receiver. It returns the
		/// override's long to Java unchanged.
		/// </summary>
		static long n_RandomPadding_new (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RandomPadding_new ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='randomPadding_new' and count(parameter)=0]"
		[Register ("randomPadding_new", "()J", "GetRandomPadding_newHandler")]
		public virtual unsafe long RandomPadding_new ()
		{
			// "()J" means no parameters and a Java long result.
			const string __id = "randomPadding_new.()J";
			// There are no parameters, so null is passed in place of an argument array.
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
		}

		static Delegate GetRandomPadding_paddedDataLen_JIHandler ()
		{
			if (cb_randomPadding_paddedDataLen_JI == null)
				cb_randomPadding_paddedDataLen_JI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJI_I) n_RandomPadding_paddedDataLen_JI);
			return cb_randomPadding_paddedDataLen_JI;
		}

		/// <summary>
		/// Java's int second argument arrives here as a managed int with no conversion, and is
		/// forwarded beside the long.
		/// </summary>
		static int n_RandomPadding_paddedDataLen_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			return Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RandomPadding_paddedDataLen (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='randomPadding_paddedDataLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
		[Register ("randomPadding_paddedDataLen", "(JI)I", "GetRandomPadding_paddedDataLen_JIHandler")]
		public virtual unsafe int RandomPadding_paddedDataLen (long p0, int p1)
		{
			const string __id = "randomPadding_paddedDataLen.(JI)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// The array slots must follow the signature order "(JI)": slot 0 holds the long, slot
			// 1 the int.
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		static Delegate GetRandomPadding_processData_JarrayBHandler ()
		{
			if (cb_randomPadding_processData_JarrayB == null)
				cb_randomPadding_processData_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_RandomPadding_processData_JarrayB);
			return cb_randomPadding_processData_JarrayB;
		}

		/// <summary>
		/// The Java byte[] argument arrives as a handle, and the managed override sees a copy of
		/// it.
		/// </summary>
		static IntPtr n_RandomPadding_processData_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java array is copied into a new managed byte[]. The caller's reference is not
			// released, since DoNotTransfer is used.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override's result is copied into a new Java array before the input is
			// synchronized back, and that array's handle is what Java receives.
			var __ret = JNIEnv.NewArray (__this.RandomPadding_processData (p0, p1));
			// Any change the override made to its managed copy of the input is written back into
			// the caller's Java array. Without this, such changes would be lost.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='randomPadding_processData' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
		[Register ("randomPadding_processData", "(J[B)[B", "GetRandomPadding_processData_JarrayBHandler")]
		public virtual unsafe byte[] RandomPadding_processData (long p0, byte[] p1)
		{
			// The managed input is copied into a new Java byte[], whose local reference this
			// method owns and must delete.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				const string __id = "randomPadding_processData.(J[B)[B";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The result handle is kept in __rm so it can be converted after the call.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java byte[] is copied into a new managed array, and its local
				// reference is consumed.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// The finally block runs even when the Java call throws, so the temporary Java
				// array is still cleaned up. With a null p1 nothing was copied, so there is
				// nothing to copy back or delete.
				if (p1 != null) {
					// The contents of the Java array are copied back into p1, so if the Java side
					// wrote into its input, the managed caller sees those writes.
					JNIEnv.CopyArray (native_p1, p1);
					// Deleting the temporary local reference keeps repeated calls from piling up
					// local references in the current JNI frame.
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// This keeps p1 reachable until the copy-back above has completed.
				GC.KeepAlive (p1);
			}
		}

		static Delegate GetRandomPadding_processPaddedData_JarrayBHandler ()
		{
			if (cb_randomPadding_processPaddedData_JarrayB == null)
				cb_randomPadding_processPaddedData_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_RandomPadding_processPaddedData_JarrayB);
			return cb_randomPadding_processPaddedData_JarrayB;
		}

		/// <summary>
		/// This mirrors n_RandomPadding_processData_JarrayB: the input is copied in, the override
		/// runs, its result becomes a new Java array, and input changes are written back.
		/// </summary>
		static IntPtr n_RandomPadding_processPaddedData_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.NewArray (__this.RandomPadding_processPaddedData (p0, p1));
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='randomPadding_processPaddedData' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
		[Register ("randomPadding_processPaddedData", "(J[B)[B", "GetRandomPadding_processPaddedData_JarrayBHandler")]
		public virtual unsafe byte[] RandomPadding_processPaddedData (long p0, byte[] p1)
		{
			// The array handling here matches RandomPadding_processData: copy in, call, copy the
			// result out, copy the input back, then delete the temporary array.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				const string __id = "randomPadding_processPaddedData.(J[B)[B";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p1 != null) {
					// This copy-back runs before the delete on the next line, because the handle
					// is no longer valid once deleted.
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p1);
			}
		}

		static Delegate GetRandomPadding_produceAlgInfo_JHandler ()
		{
			if (cb_randomPadding_produceAlgInfo_J == null)
				cb_randomPadding_produceAlgInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_RandomPadding_produceAlgInfo_J);
			return cb_randomPadding_produceAlgInfo_J;
		}

		/// <summary>
		/// The override returns an IAlgInfo, which ToLocalJniHandle turns into a new local
		/// reference for the Java caller.
		/// </summary>
		static IntPtr n_RandomPadding_produceAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RandomPadding_produceAlgInfo (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='randomPadding_produceAlgInfo' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("randomPadding_produceAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetRandomPadding_produceAlgInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo RandomPadding_produceAlgInfo (long p0)
		{
			// The Java signature names AlgInfo, while the managed side uses the IAlgInfo type to
			// represent it.
			const string __id = "randomPadding_produceAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The returned handle is wrapped as an IAlgInfo, and the local reference is consumed
			// in the process.
			return Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetRandomPadding_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_randomPadding_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_randomPadding_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_RandomPadding_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_randomPadding_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
		}

		static void n_RandomPadding_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming AlgInfo handle is wrapped as IAlgInfo without taking ownership of the
			// caller's reference.
			global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.RandomPadding_restoreAlgInfo (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='randomPadding_restoreAlgInfo' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.AlgInfo']]"
		[Register ("randomPadding_restoreAlgInfo", "(JLcom/galvivo/crypto/foundation/AlgInfo;)V", "GetRandomPadding_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public virtual unsafe void RandomPadding_restoreAlgInfo (long p0, global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1)
		{
			const string __id = "randomPadding_restoreAlgInfo.(JLcom/galvivo/crypto/foundation/AlgInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// An IAlgInfo that is not a Java.Lang.Object makes this cast throw
				// InvalidCastException before any Java call is made. A null p1 is sent as a zero
				// handle.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// This keeps the AlgInfo wrapper alive until Java has finished the call.
				GC.KeepAlive (p1);
			}
		}

		static Delegate GetRandomPadding_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_randomPadding_setRandom_JLcom_galvivo_crypto_foundation_Random_ == null)
				cb_randomPadding_setRandom_JLcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_RandomPadding_setRandom_JLcom_galvivo_crypto_foundation_Random_);
			return cb_randomPadding_setRandom_JLcom_galvivo_crypto_foundation_Random_;
		}

		static void n_RandomPadding_setRandom_JLcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java Random argument is wrapped as the managed IRandom type before it is handed
			// to the override.
			global::Com.Galvivo.Crypto.Foundation.IRandom p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.RandomPadding_setRandom (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='randomPadding_setRandom' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("randomPadding_setRandom", "(JLcom/galvivo/crypto/foundation/Random;)V", "GetRandomPadding_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe void RandomPadding_setRandom (long p0, global::Com.Galvivo.Crypto.Foundation.IRandom p1)
		{
			const string __id = "randomPadding_setRandom.(JLcom/galvivo/crypto/foundation/Random;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// As in RandomPadding_restoreAlgInfo, p1 must be a Java.Lang.Object to yield a
				// handle, and null is sent as a zero handle.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		static Delegate GetRandomPadding_startDataProcessing_JHandler ()
		{
			if (cb_randomPadding_startDataProcessing_J == null)
				cb_randomPadding_startDataProcessing_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_RandomPadding_startDataProcessing_J);
			return cb_randomPadding_startDataProcessing_J;
		}

		static void n_RandomPadding_startDataProcessing_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// The callback has no result: it just forwards the long to the managed override.
			Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RandomPadding_startDataProcessing (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='randomPadding_startDataProcessing' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("randomPadding_startDataProcessing", "(J)V", "GetRandomPadding_startDataProcessing_JHandler")]
		public virtual unsafe void RandomPadding_startDataProcessing (long p0)
		{
			const string __id = "randomPadding_startDataProcessing.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// This is a void Java call that takes only the long argument.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetRandomPadding_startPaddedDataProcessing_JHandler ()
		{
			if (cb_randomPadding_startPaddedDataProcessing_J == null)
				cb_randomPadding_startPaddedDataProcessing_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_RandomPadding_startPaddedDataProcessing_J);
			return cb_randomPadding_startPaddedDataProcessing_J;
		}

		static void n_RandomPadding_startPaddedDataProcessing_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// This has the same forwarding shape as n_RandomPadding_startDataProcessing_J.
			Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RandomPadding_startPaddedDataProcessing (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='randomPadding_startPaddedDataProcessing' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("randomPadding_startPaddedDataProcessing", "(J)V", "GetRandomPadding_startPaddedDataProcessing_JHandler")]
		public virtual unsafe void RandomPadding_startPaddedDataProcessing (long p0)
		{
			const string __id = "randomPadding_startPaddedDataProcessing.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// "(J)V" again: one long in, nothing back.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// The RawPrivateKey_ methods below follow the same connector, callback and call pattern as
		/// the RandomPadding_ ones.
		/// </summary>
		static Delegate GetRawPrivateKey_algId_JHandler ()
		{
			if (cb_rawPrivateKey_algId_J == null)
				cb_rawPrivateKey_algId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_RawPrivateKey_algId_J);
			return cb_rawPrivateKey_algId_J;
		}

		static IntPtr n_RawPrivateKey_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// This resolves the peer and returns a fresh local reference to the AlgId produced by
			// the override.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RawPrivateKey_algId (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='rawPrivateKey_algId' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("rawPrivateKey_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetRawPrivateKey_algId_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId RawPrivateKey_algId (long p0)
		{
			const string __id = "rawPrivateKey_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The returned local reference is owned and consumed by GetObject, as in
			// RandomPadding_algId.
			return Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetRawPrivateKey_algInfo_JHandler ()
		{
			if (cb_rawPrivateKey_algInfo_J == null)
				cb_rawPrivateKey_algInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_RawPrivateKey_algInfo_J);
			return cb_rawPrivateKey_algInfo_J;
		}

		static IntPtr n_RawPrivateKey_algInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// The IAlgInfo from the override is handed to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RawPrivateKey_algInfo (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='rawPrivateKey_algInfo' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("rawPrivateKey_algInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetRawPrivateKey_algInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo RawPrivateKey_algInfo (long p0)
		{
			const string __id = "rawPrivateKey_algInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The AlgInfo result is wrapped as IAlgInfo, taking ownership of the returned local
			// reference.
			return Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// This connector for the RawPrivateKey_bitlen callback caches its delegate on first use,
		/// like every other handler in this class.
		/// </summary>
		static Delegate GetRawPrivateKey_bitlen_JHandler ()
		{
			if (cb_rawPrivateKey_bitlen_J == null)
				cb_rawPrivateKey_bitlen_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_RawPrivateKey_bitlen_J);
			return cb_rawPrivateKey_bitlen_J;
		}
	}
}
