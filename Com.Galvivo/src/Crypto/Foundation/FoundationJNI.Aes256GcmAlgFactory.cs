/*
 * Exposes the AES-256-GCM operations and the algorithm-factory methods of the Java class
 * com.galvivo.crypto.foundation.FoundationJNI to managed code. It also lets managed subclasses
 * override those methods for Java callers. Each Java method has a public virtual wrapper that
 * packs its arguments into JNI values and calls the Java method through _members, using a
 * name-and-signature string. A static connector and an n_ callback, named in the [Register]
 * attribute, handle calls in the opposite direction. Byte arrays are copied into fresh arrays on
 * the other side and copied back afterwards. Incoming object handles are borrowed, while returned
 * ones become local references owned by the receiver.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation {

	public partial class FoundationJNI : global::Java.Lang.Object {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Gcm_outLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
		[Register ("aes256Gcm_outLen", "(JI)I", "GetAes256Gcm_outLen_JIHandler")]
		public unsafe virtual int Aes256Gcm_outLen (long p0, int p1)
		{
			// Builds the lookup key "name.(signature)return" that _members uses to find the Java
			// method. "(JI)I" is the JNI signature for a long and an int that returns an int, so
			// if the Java parameter types change, this string must change too or no matching
			// method is found. The arguments go into a stack-allocated JniArgumentValue buffer,
			// which avoids a heap allocation and is why the method is declared unsafe.
			const string __id = "aes256Gcm_outLen.(JI)I";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			// InvokeVirtualInt32Method dispatches virtually, so if the Java object belongs to a
			// subclass that overrides aes256Gcm_outLen, that override runs. The int it returns is
			// passed back unchanged, with no range check here.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector named in the [Register] attribute of Aes256Gcm_preciseEncryptedLen, used when
		/// a managed subclass overrides the method and the Java side needs a native implementation.
		/// It wraps n_Aes256Gcm_preciseEncryptedLen_JI in a marshalling delegate only when the
		/// cached field is still null, then returns the cached instance. Holding it in a static
		/// field keeps the delegate reachable, so native code never calls into a collected
		/// delegate. The _JniMarshal_PPJI_I cast fixes the native shape: environment and this
		/// pointers, a long, an int, and an int result.
		/// </summary>
		static Delegate GetAes256Gcm_preciseEncryptedLen_JIHandler ()
		{
			if (cb_aes256Gcm_preciseEncryptedLen_JI == null)
				cb_aes256Gcm_preciseEncryptedLen_JI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJI_I) n_Aes256Gcm_preciseEncryptedLen_JI);
			return cb_aes256Gcm_preciseEncryptedLen_JI;
		}

		/// <summary>
		/// Runs when Java calls aes256Gcm_preciseEncryptedLen on an object whose managed peer
		/// overrides it. native__this is looked up with DoNotTransfer because the handle belongs to
		/// the JNI frame and must not be deleted here. The call then goes through the virtual
		/// managed method, so the managed override produces the result that Java receives.
		/// </summary>
		static int n_Aes256Gcm_preciseEncryptedLen_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Aes256Gcm_preciseEncryptedLen (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Gcm_preciseEncryptedLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
		[Register ("aes256Gcm_preciseEncryptedLen", "(JI)I", "GetAes256Gcm_preciseEncryptedLen_JIHandler")]
		public unsafe virtual int Aes256Gcm_preciseEncryptedLen (long p0, int p1)
		{
			// Follows the same pattern as Aes256Gcm_outLen: the long and int cross as JNI values
			// under "(JI)I", and the Java int result is returned as it is.
			const string __id = "aes256Gcm_preciseEncryptedLen.(JI)I";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for Aes256Gcm_produceAlgInfo. _JniMarshal_PPJ_L describes a callback that
		/// takes a long and returns an object handle instead of a primitive value.
		/// </summary>
		static Delegate GetAes256Gcm_produceAlgInfo_JHandler ()
		{
			if (cb_aes256Gcm_produceAlgInfo_J == null)
				cb_aes256Gcm_produceAlgInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Aes256Gcm_produceAlgInfo_J);
			return cb_aes256Gcm_produceAlgInfo_J;
		}

		/// <summary>
		/// The managed result must become a JNI handle before it can go back to Java.
		/// ToLocalJniHandle creates a new local reference that the calling Java frame then owns.
		/// </summary>
		static IntPtr n_Aes256Gcm_produceAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IAlgInfo __ret = __this.Aes256Gcm_produceAlgInfo (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Gcm_produceAlgInfo' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("aes256Gcm_produceAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetAes256Gcm_produceAlgInfo_JHandler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IAlgInfo Aes256Gcm_produceAlgInfo (long p0)
		{
			// "(J)Lcom/galvivo/crypto/foundation/AlgInfo;" is the JNI signature for a long
			// argument with an AlgInfo object result. The returned object comes back as a raw
			// handle rather than a value.
			const string __id = "aes256Gcm_produceAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef hands ownership of the returned local reference to GetObject, which
			// releases it, so repeated calls do not pile up references. GetObject returns the
			// managed peer already registered for that Java object, or creates a wrapper that
			// implements IAlgInfo. The trailing ! only silences nullable analysis.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for Aes256Gcm_restoreAlgInfo. The "L" in _JniMarshal_PPJL_V is the AlgInfo
		/// handle, and "V" marks that no value is returned.
		/// </summary>
		static Delegate GetAes256Gcm_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_aes256Gcm_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_aes256Gcm_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Aes256Gcm_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_aes256Gcm_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
		}

		static void n_Aes256Gcm_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both incoming handles are borrowed with DoNotTransfer. The AlgInfo handle is wrapped
			// as IAlgInfo before the managed override sees it, so the override works with a
			// managed object rather than a raw pointer.
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.Aes256Gcm_restoreAlgInfo (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Gcm_restoreAlgInfo' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.AlgInfo']]"
		[Register ("aes256Gcm_restoreAlgInfo", "(JLcom/galvivo/crypto/foundation/AlgInfo;)V", "GetAes256Gcm_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public unsafe virtual void Aes256Gcm_restoreAlgInfo (long p0, global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1)
		{
			// Takes a long and an AlgInfo and returns nothing, so the Java call is a void invoke.
			// The try/finally exists only to keep p1 alive across that call.
			const string __id = "aes256Gcm_restoreAlgInfo.(JLcom/galvivo/crypto/foundation/AlgInfo;)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				// A null p1 is sent as a null handle. Otherwise p1 is cast to Java.Lang.Object to
				// reach its Handle, so an IAlgInfo passed here that is not a Java.Lang.Object
				// makes the cast throw InvalidCastException.
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p1 reachable until the Java call has returned. Without this, its peer
				// could be finalized and its handle released while Java is still reading it.
				// Placing it in finally covers both normal and exceptional exits.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for Aes256Gcm_setAuthData. It uses the same _JniMarshal_PPJL_V shape as
		/// restoreAlgInfo because a Java byte[] also arrives as an object handle.
		/// </summary>
		static Delegate GetAes256Gcm_setAuthData_JarrayBHandler ()
		{
			if (cb_aes256Gcm_setAuthData_JarrayB == null)
				cb_aes256Gcm_setAuthData_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Aes256Gcm_setAuthData_JarrayB);
			return cb_aes256Gcm_setAuthData_JarrayB;
		}

		static void n_Aes256Gcm_setAuthData_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java byte[] into a new managed array. The override therefore
			// works on a copy, not on the Java memory itself.
			var p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// A null Java array arrives as null despite the !, so an override must allow for a
			// null p1.
			__this.Aes256Gcm_setAuthData (p0, p1!);
			// Writes the managed array back into the Java array after the override returns, so
			// in-place changes the override made to the bytes reach the Java caller. This step is
			// skipped when the Java argument was null, because there is nothing to write to.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Gcm_setAuthData' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
		[Register ("aes256Gcm_setAuthData", "(J[B)V", "GetAes256Gcm_setAuthData_JarrayBHandler")]
		public unsafe virtual void Aes256Gcm_setAuthData (long p0, byte[] p1)
		{
			// "(J[B)V" is the JNI signature for a long and a byte[] that returns nothing.
			const string __id = "aes256Gcm_setAuthData.(J[B)V";
			// NewArray copies p1 into a new Java byte[] and returns a local reference to it. The
			// Java method sees that copy; for a 16-byte p1, a 16-element Java array is created
			// here.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p1 != null) {
					// Copies the Java array back into p1, so any change Java made to the bytes is
					// visible to the managed caller after the call.
					JNIEnv.CopyArray (native_p1, p1);
					// Deletes the local reference as soon as the call is done, so repeated calls
					// from a long-running managed thread do not fill the JNI local reference
					// table. Both steps run in finally, so they also happen when the Java call
					// throws; with a null p1, neither runs.
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for Aes256Gcm_setKey. The delegate is created only on the first request and
		/// reused afterwards.
		/// </summary>
		static Delegate GetAes256Gcm_setKey_JarrayBHandler ()
		{
			if (cb_aes256Gcm_setKey_JarrayB == null)
				cb_aes256Gcm_setKey_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Aes256Gcm_setKey_JarrayB);
			return cb_aes256Gcm_setKey_JarrayB;
		}

		static void n_Aes256Gcm_setKey_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java key array is copied into a new managed array for the override. After the
			// override returns, the managed bytes are written back over the Java array.
			var p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Aes256Gcm_setKey (p0, p1!);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Gcm_setKey' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
		[Register ("aes256Gcm_setKey", "(J[B)V", "GetAes256Gcm_setKey_JarrayBHandler")]
		public unsafe virtual void Aes256Gcm_setKey (long p0, byte[] p1)
		{
			const string __id = "aes256Gcm_setKey.(J[B)V";
			// The managed p1 is copied into a fresh Java array before the call. A null p1 skips
			// both the copy-back and the reference deletion in the finally block.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p1 != null) {
					// Java may change the array it received, so its contents are copied back into
					// p1 before the local reference is released. The order matters: the copy would
					// fail on a deleted reference.
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for Aes256Gcm_setNonce. Its delegate type matches setKey and setAuthData
		/// because all three take a long and an array handle.
		/// </summary>
		static Delegate GetAes256Gcm_setNonce_JarrayBHandler ()
		{
			if (cb_aes256Gcm_setNonce_JarrayB == null)
				cb_aes256Gcm_setNonce_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Aes256Gcm_setNonce_JarrayB);
			return cb_aes256Gcm_setNonce_JarrayB;
		}

		static void n_Aes256Gcm_setNonce_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The nonce array crosses as a managed copy. Any changes the override makes to it are
			// written back into the Java array afterwards.
			var p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Aes256Gcm_setNonce (p0, p1!);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Gcm_setNonce' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
		[Register ("aes256Gcm_setNonce", "(J[B)V", "GetAes256Gcm_setNonce_JarrayBHandler")]
		public unsafe virtual void Aes256Gcm_setNonce (long p0, byte[] p1)
		{
			const string __id = "aes256Gcm_setNonce.(J[B)V";
			// Uses the same copy-in, call, copy-back and release sequence as setKey. p1 is only
			// kept in step with the Java array after the call completes or throws.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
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
		/// Connector for Aes256Gcm_startDecryption. _JniMarshal_PPJ_V takes only the long and
		/// returns nothing.
		/// </summary>
		static Delegate GetAes256Gcm_startDecryption_JHandler ()
		{
			if (cb_aes256Gcm_startDecryption_J == null)
				cb_aes256Gcm_startDecryption_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Aes256Gcm_startDecryption_J);
			return cb_aes256Gcm_startDecryption_J;
		}

		/// <summary>
		/// No arrays or objects are involved here, so the only handle is native__this, which is
		/// borrowed and never released.
		/// </summary>
		static void n_Aes256Gcm_startDecryption_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Aes256Gcm_startDecryption (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Gcm_startDecryption' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("aes256Gcm_startDecryption", "(J)V", "GetAes256Gcm_startDecryption_JHandler")]
		public unsafe virtual void Aes256Gcm_startDecryption (long p0)
		{
			// "(J)V" takes only the long. With no array or object argument, nothing needs copying
			// back or keeping alive, so the method has no try/finally.
			const string __id = "aes256Gcm_startDecryption.(J)V";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for Aes256Gcm_startEncryption. It is built and cached the same way as the
		/// startDecryption connector.
		/// </summary>
		static Delegate GetAes256Gcm_startEncryption_JHandler ()
		{
			if (cb_aes256Gcm_startEncryption_J == null)
				cb_aes256Gcm_startEncryption_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Aes256Gcm_startEncryption_J);
			return cb_aes256Gcm_startEncryption_J;
		}

		/// <summary>
		/// The borrowed this handle is resolved to its managed peer, and the virtual call lets a
		/// managed override handle the Java call.
		/// </summary>
		static void n_Aes256Gcm_startEncryption_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Aes256Gcm_startEncryption (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Gcm_startEncryption' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("aes256Gcm_startEncryption", "(J)V", "GetAes256Gcm_startEncryption_JHandler")]
		public unsafe virtual void Aes256Gcm_startEncryption (long p0)
		{
			// The long is the sole argument, passed as a jlong under "(J)V". The Java method
			// returns nothing.
			const string __id = "aes256Gcm_startEncryption.(J)V";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for Aes256Gcm_update. _JniMarshal_PPJL_L takes a long and an array handle and
		/// returns an array handle.
		/// </summary>
		static Delegate GetAes256Gcm_update_JarrayBHandler ()
		{
			if (cb_aes256Gcm_update_JarrayB == null)
				cb_aes256Gcm_update_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Aes256Gcm_update_JarrayB);
			return cb_aes256Gcm_update_JarrayB;
		}

		static IntPtr n_Aes256Gcm_update_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override's result is copied into a new Java array before the input is written
			// back. The resulting local reference is returned, and the Java caller then owns it.
			var __ret = JNIEnv.NewArray (__this.Aes256Gcm_update (p0, p1!));
			// The input copy is written back into the caller's Java array only after the output
			// array exists, and only if the input was not null.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='aes256Gcm_update' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
		[Register ("aes256Gcm_update", "(J[B)[B", "GetAes256Gcm_update_JarrayBHandler")]
		public unsafe virtual byte[] Aes256Gcm_update (long p0, byte[] p1)
		{
			// "(J[B)[B" is the JNI signature for a long and a byte[] that returns a byte[].
			const string __id = "aes256Gcm_update.(J[B)[B";
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetArray copies the returned Java array into a new managed byte[], and
				// TransferLocalRef releases the returned local reference. The finally block runs
				// after this return value is produced, so p1 is refreshed from the Java input
				// array only after the result has been copied.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte))!;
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
		/// Connector for AlgFactory_createCipherFromInfo. _JniMarshal_PPL_L takes one object handle
		/// and returns one.
		/// </summary>
		static Delegate GetAlgFactory_createCipherFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_algFactory_createCipherFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_algFactory_createCipherFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AlgFactory_createCipherFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_algFactory_createCipherFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
		}

		static IntPtr n_AlgFactory_createCipherFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming AlgInfo handle is borrowed and wrapped as IAlgInfo before the managed
			// override receives it.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.ICipher __ret = __this.AlgFactory_createCipherFromInfo (p0);
			// The ICipher returned by the override becomes a new local reference for the Java
			// caller.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='algFactory_createCipherFromInfo' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.AlgInfo']]"
		[Register ("algFactory_createCipherFromInfo", "(Lcom/galvivo/crypto/foundation/AlgInfo;)Lcom/galvivo/crypto/foundation/Cipher;", "GetAlgFactory_createCipherFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.ICipher AlgFactory_createCipherFromInfo (global::Com.Galvivo.Crypto.Foundation.IAlgInfo p0)
		{
			// "(Lcom/galvivo/crypto/foundation/AlgInfo;)Lcom/galvivo/crypto/foundation/Cipher;" is
			// the JNI signature for an AlgInfo in and a Cipher out.
			const string __id = "algFactory_createCipherFromInfo.(Lcom/galvivo/crypto/foundation/AlgInfo;)Lcom/galvivo/crypto/foundation/Cipher;";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null p0 becomes a null handle. A non-null p0 must be a Java.Lang.Object for
				// the cast to succeed.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned local reference is taken over by GetObject and surfaced as an
				// ICipher wrapper, or as an existing peer if one is registered for that Java
				// object.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps p0 reachable until both the Java call and the wrapping of its result are
				// complete.
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for AlgFactory_createHashFromInfo. It shares the object-in, object-out
		/// delegate shape of the other factory callbacks.
		/// </summary>
		static Delegate GetAlgFactory_createHashFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_algFactory_createHashFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_algFactory_createHashFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AlgFactory_createHashFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_algFactory_createHashFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
		}

		static IntPtr n_AlgFactory_createHashFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The override's IHash result is returned to Java as a new local reference.
			global::Com.Galvivo.Crypto.Foundation.IHash __ret = __this.AlgFactory_createHashFromInfo (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='algFactory_createHashFromInfo' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.AlgInfo']]"
		[Register ("algFactory_createHashFromInfo", "(Lcom/galvivo/crypto/foundation/AlgInfo;)Lcom/galvivo/crypto/foundation/Hash;", "GetAlgFactory_createHashFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IHash AlgFactory_createHashFromInfo (global::Com.Galvivo.Crypto.Foundation.IAlgInfo p0)
		{
			// Uses the same conversion as createCipherFromInfo, but the Java method returns a
			// Hash, so the result is wrapped as IHash.
			const string __id = "algFactory_createHashFromInfo.(Lcom/galvivo/crypto/foundation/AlgInfo;)Lcom/galvivo/crypto/foundation/Hash;";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets the wrapper take ownership of the returned reference, so
				// the reference is released here rather than leaked.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IHash> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for AlgFactory_createKdfFromInfo. The delegate is cached after first use.
		/// </summary>
		static Delegate GetAlgFactory_createKdfFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_algFactory_createKdfFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_algFactory_createKdfFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AlgFactory_createKdfFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_algFactory_createKdfFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
		}

		static IntPtr n_AlgFactory_createKdfFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The borrowed AlgInfo is passed to the managed override, and its IKdf result is
			// handed back as a local reference.
			global::Com.Galvivo.Crypto.Foundation.IKdf __ret = __this.AlgFactory_createKdfFromInfo (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='algFactory_createKdfFromInfo' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.AlgInfo']]"
		[Register ("algFactory_createKdfFromInfo", "(Lcom/galvivo/crypto/foundation/AlgInfo;)Lcom/galvivo/crypto/foundation/Kdf;", "GetAlgFactory_createKdfFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IKdf AlgFactory_createKdfFromInfo (global::Com.Galvivo.Crypto.Foundation.IAlgInfo p0)
		{
			// Maps an AlgInfo to a Kdf through the Java factory method named in the signature
			// string.
			const string __id = "algFactory_createKdfFromInfo.(Lcom/galvivo/crypto/foundation/AlgInfo;)Lcom/galvivo/crypto/foundation/Kdf;";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned handle is wrapped as IKdf, and ownership of the local reference
				// moves to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKdf> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for AlgFactory_createMacFromInfo. It is built and cached like the other
		/// factory connectors.
		/// </summary>
		static Delegate GetAlgFactory_createMacFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_algFactory_createMacFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_algFactory_createMacFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AlgFactory_createMacFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_algFactory_createMacFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
		}

		static IntPtr n_AlgFactory_createMacFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The IMac produced by the managed override is converted to a JNI handle for the Java
			// caller.
			global::Com.Galvivo.Crypto.Foundation.IMac __ret = __this.AlgFactory_createMacFromInfo (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='algFactory_createMacFromInfo' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.AlgInfo']]"
		[Register ("algFactory_createMacFromInfo", "(Lcom/galvivo/crypto/foundation/AlgInfo;)Lcom/galvivo/crypto/foundation/Mac;", "GetAlgFactory_createMacFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IMac AlgFactory_createMacFromInfo (global::Com.Galvivo.Crypto.Foundation.IAlgInfo p0)
		{
			// Maps an AlgInfo to a Mac through the Java factory method named in the signature
			// string.
			const string __id = "algFactory_createMacFromInfo.(Lcom/galvivo/crypto/foundation/AlgInfo;)Lcom/galvivo/crypto/foundation/Mac;";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Mac result is surfaced as IMac, and TransferLocalRef releases the returned
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IMac> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for AlgFactory_createPaddingFromInfo. _JniMarshal_PPLL_L takes two object
		/// handles, the AlgInfo and the Random, and returns one.
		/// </summary>
		static Delegate GetAlgFactory_createPaddingFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Lcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_algFactory_createPaddingFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Lcom_galvivo_crypto_foundation_Random_ == null)
				cb_algFactory_createPaddingFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Lcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AlgFactory_createPaddingFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Lcom_galvivo_crypto_foundation_Random_);
			return cb_algFactory_createPaddingFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Lcom_galvivo_crypto_foundation_Random_;
		}

		static IntPtr n_AlgFactory_createPaddingFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Lcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Both object handles are borrowed and wrapped before the managed override receives
			// them. The Random handle becomes an IRandom.
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPadding __ret = __this.AlgFactory_createPaddingFromInfo (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='algFactory_createPaddingFromInfo' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.AlgInfo'] and parameter[2][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("algFactory_createPaddingFromInfo", "(Lcom/galvivo/crypto/foundation/AlgInfo;Lcom/galvivo/crypto/foundation/Random;)Lcom/galvivo/crypto/foundation/Padding;", "GetAlgFactory_createPaddingFromInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Lcom_galvivo_crypto_foundation_Random_Handler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IPadding AlgFactory_createPaddingFromInfo (global::Com.Galvivo.Crypto.Foundation.IAlgInfo p0, global::Com.Galvivo.Crypto.Foundation.IRandom p1)
		{
			// The only factory method here with two object arguments: it takes an AlgInfo and a
			// Random and returns a Padding.
			const string __id = "algFactory_createPaddingFromInfo.(Lcom/galvivo/crypto/foundation/AlgInfo;Lcom/galvivo/crypto/foundation/Random;)Lcom/galvivo/crypto/foundation/Padding;";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Each argument is checked for null on its own, so either may be sent as a null
				// handle while the other is passed normally.
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPadding> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (p0);
				// Both arguments must outlive the Java call, so each gets its own KeepAlive in the
				// finally block.
				global::System.GC.KeepAlive (p1);
			}
		}
	}

}
