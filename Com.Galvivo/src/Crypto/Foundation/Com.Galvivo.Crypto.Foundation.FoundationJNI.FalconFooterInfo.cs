/*
 * Exposes methods of the Java class com/galvivo/crypto/foundation/FoundationJNI to C#, and lets
 * Java call back into C# overrides of them. Each public virtual method packs its arguments into a
 * stack-allocated JniArgumentValue array and invokes the Java method named by its
 * name-and-signature string through _members. It then turns the returned JNI value or reference
 * into a managed result. Each static Get…Handler lazily builds a delegate around the matching n_
 * method and caches it in a static field. Each n_ method maps raw JNI handles back to managed
 * peers and forwards to the virtual method. Byte arrays are copied across before every call and
 * copied back afterward, in both directions.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/FoundationJNI", DoNotGenerateAcw=true)]
	public partial class FoundationJNI : global::Java.Lang.Object {


		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='Falcon_setRandom' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("falcon_setRandom", "(JLcom/galvivo/crypto/foundation/Random;)V", "GetFalcon_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe void Falcon_setRandom (long p0, global::Com.Galvivo.Crypto.Foundation.IRandom p1)
		{
			// The id joins the Java method name and its JNI signature: J is a long, the L…; part
			// is a Random object, and V is a void return. It must match the Java method exactly,
			// or the method lookup fails at call time.
			const string __id = "falcon_setRandom.(JLcom/galvivo/crypto/foundation/Random;)V";
			try {
				// One slot per Java parameter. Stack memory is enough because the Java call
				// finishes before this method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null IRandom is passed as a zero handle, which Java receives as null.
				// Otherwise the interface is cast to Java.Lang.Object to reach its JNI handle, so
				// an implementation that is not a Java.Lang.Object makes this cast throw.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p1 reachable until the Java call has returned, so its peer handle is not
				// collected mid-call. It sits in finally so it also runs when the call throws.
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The runtime looks this getter up by the name in the Register attribute when it binds the
		/// Java method to managed code. The delegate it returns is what Java invokes.
		/// </summary>
		private static Delegate GetFalcon_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler ()
		{
			// The delegate is built only on the first request, and later requests return the same
			// instance. The static field keeps it reachable for as long as native code may call
			// it.
			if (cb_falcon_setRandom_JLcom_galvivo_crypto_foundation_Random_ == null)
				cb_falcon_setRandom_JLcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Falcon_setRandom_JLcom_galvivo_crypto_foundation_Random_);
			return cb_falcon_setRandom_JLcom_galvivo_crypto_foundation_Random_;
		}

		/// <summary>
		/// Java enters C# here with the JNI environment, the handle of the Java object, the long,
		/// and the Random handle. It resolves managed peers for the handles and calls the virtual
		/// method, so a C# override is the code that runs.
		/// </summary>
		static void n_Falcon_setRandom_JLcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			// DoNotTransfer leaves the incoming reference owned by the calling JNI frame, so the
			// peer lookup must not release it.
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IRandom p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Falcon_setRandom (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='Falcon_setupDefaults' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("falcon_setupDefaults", "(J)V", "GetFalcon_setupDefaults_JHandler")]
		public virtual unsafe void Falcon_setupDefaults (long p0)
		{
			// The signature (J)V means one long argument and no return value.
			const string __id = "falcon_setupDefaults.(J)V";
			// No try/finally is needed here, because the only argument is a primitive: nothing has
			// to be kept alive or released.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// p0 goes to Java unchanged as the JNI long.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		private static Delegate GetFalcon_setupDefaults_JHandler ()
		{
			if (cb_falcon_setupDefaults_J == null)
				cb_falcon_setupDefaults_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Falcon_setupDefaults_J);
			return cb_falcon_setupDefaults_J;
		}

		static void n_Falcon_setupDefaults_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Falcon_setupDefaults (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='Falcon_signHash' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[3][@type='com.galvivo.crypto.foundation.AlgId'] and parameter[4][@type='byte[]']]"
		[Register ("falcon_signHash", "(JLcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/AlgId;[B)[B", "GetFalcon_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler")]
		public virtual unsafe byte[] Falcon_signHash (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1, global::Com.Galvivo.Crypto.Foundation.AlgId p2, byte[] p3)
		{
			// Copies p3 into a new Java byte array held as a local reference. For example, a
			// 32-byte managed array becomes a 32-element Java array. This happens before the try,
			// so the finally only handles a reference that was actually created.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				// Null key and null AlgId both become zero handles, which Java sees as null. A
				// non-null value must be a Java.Lang.Object for the cast to succeed.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (native_p3);
				const string __id = "falcon_signHash.(JLcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/AlgId;[B)[B";
				// The [B return type means Java hands back a reference to a byte array rather than
				// a primitive.
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetArray copies the Java array into a new managed byte[]. TransferLocalRef makes
				// it release the returned local reference, so repeated calls do not pile up
				// references.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Runs only when p3 was non-null. CopyArray writes any change Java made to the
				// array back into the caller's p3. It must come before DeleteLocalRef, because the
				// handle is invalid once deleted.
				if (p3 != null) {
					JNIEnv.CopyArray (native_p3, p3);
					JNIEnv.DeleteLocalRef (native_p3);
				}
				// All three managed arguments stay reachable until the call and the copy-back are
				// done.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}

		private static Delegate GetFalcon_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler ()
		{
			if (cb_falcon_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB == null)
				cb_falcon_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLLL_L) n_Falcon_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB);
			return cb_falcon_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
		}

		/// <summary>
		/// Callback for Java callers. Each handle is turned into a managed peer or a managed array
		/// copy before the virtual method runs.
		/// </summary>
		static IntPtr n_Falcon_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p2, JniHandleOwnership.DoNotTransfer);
			// p3 is a managed copy, not a view, so changes made to it by an override reach Java
			// only through the copy-back below.
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed result is copied into a new Java array, whose local reference is
			// returned to Java.
			var __ret = JNIEnv.NewArray (__this.Falcon_signHash (p0, p1, p2, p3));
			// Copies the managed p3 back into the caller's Java array after the call, so in-place
			// edits by the override are visible to the Java side.
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='Falcon_signatureLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("falcon_signatureLen", "(JLcom/galvivo/crypto/foundation/PrivateKey;)I", "GetFalcon_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe int Falcon_signatureLen (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1)
		{
			// Signature ending in I: an int comes back directly, so there is no returned reference
			// to convert or release.
			const string __id = "falcon_signatureLen.(JLcom/galvivo/crypto/foundation/PrivateKey;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The int value is returned to the caller as is. The finally still runs to keep p1
				// alive until the call ends.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

		private static Delegate GetFalcon_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_falcon_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_falcon_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_Falcon_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_falcon_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		static int n_Falcon_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The int goes back to Java without any conversion.
			return __this.Falcon_signatureLen (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='Falcon_verifyHash' and count(parameter)=5 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[3][@type='com.galvivo.crypto.foundation.AlgId'] and parameter[4][@type='byte[]'] and parameter[5][@type='byte[]']]"
		[Register ("falcon_verifyHash", "(JLcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/AlgId;[B[B)Z", "GetFalcon_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayBHandler")]
		public virtual unsafe bool Falcon_verifyHash (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1, global::Com.Galvivo.Crypto.Foundation.AlgId p2, byte[] p3, byte[] p4)
		{
			// Both byte arrays are copied into separate Java arrays before the try. In the
			// finally, each is copied back and freed on its own.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			IntPtr native_p4 = JNIEnv.NewArray (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				// Object arguments follow the same rule as the other methods: null maps to a zero
				// handle, and anything else must be a Java.Lang.Object.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				const string __id = "falcon_verifyHash.(JLcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/AlgId;[B[B)Z";
				// The Z in the signature is a JNI boolean, which arrives here as a C# bool.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// A null p3 skips its copy-back and release without affecting p4's cleanup below,
				// and the reverse holds as well.
				if (p3 != null) {
					JNIEnv.CopyArray (native_p3, p3);
					JNIEnv.DeleteLocalRef (native_p3);
				}
				if (p4 != null) {
					JNIEnv.CopyArray (native_p4, p4);
					JNIEnv.DeleteLocalRef (native_p4);
				}
				// All four managed arguments stay reachable until both copy-backs are done.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
				global::System.GC.KeepAlive (p4);
			}
		}

		private static Delegate GetFalcon_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayBHandler ()
		{
			if (cb_falcon_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB == null)
				cb_falcon_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLLLL_Z) n_Falcon_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB);
			return cb_falcon_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB;
		}

		/// <summary>
		/// Java entry point for verification. It takes the object handles and two array handles and
		/// returns the bool straight to Java.
		/// </summary>
		static bool n_Falcon_verifyHash_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Each Java array becomes its own managed copy. A zero handle gives no array, and the
			// copy-back is then skipped for it.
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p4 = (byte[]) JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The virtual call happens first. Only afterward are both arrays written back, so
			// edits made by the override reach the Java caller's arrays.
			var __ret = __this.Falcon_verifyHash (p0, p1, p2, p3, p4);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			if (p4 != null)
				JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='Falcon_restoreAlgInfo' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.AlgInfo']]"
		[Register ("falcon_restoreAlgInfo", "(JLcom/galvivo/crypto/foundation/AlgInfo;)V", "GetFalcon_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public virtual unsafe void Falcon_restoreAlgInfo (long p0, global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1)
		{
			// The signature takes a long and an AlgInfo object and returns nothing.
			const string __id = "falcon_restoreAlgInfo.(JLcom/galvivo/crypto/foundation/AlgInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null IAlgInfo becomes a zero handle. Any other value must be a
				// Java.Lang.Object for the cast to work.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Resolves the Java object and the AlgInfo handle into managed peers without taking
		/// ownership, then forwards to the virtual method.
		/// </summary>
		static void n_Falcon_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Falcon_restoreAlgInfo (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='FooterInfo_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("footerInfo_close", "(J)V", "GetFooterInfo_close_JHandler")]
		public virtual unsafe void FooterInfo_close (long p0)
		{
			// The signature (J)V means a single long argument and no return value.
			const string __id = "footerInfo_close.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Only a primitive is passed, so no KeepAlive or reference cleanup follows the call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		private static Delegate GetFooterInfo_close_JHandler ()
		{
			if (cb_footerInfo_close_J == null)
				cb_footerInfo_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_FooterInfo_close_J);
			return cb_footerInfo_close_J;
		}

		/// <summary>
		/// Forwards the long from Java to the virtual method on the resolved peer.
		/// </summary>
		static void n_FooterInfo_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FooterInfo_close (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='FooterInfo_dataSize' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("footerInfo_dataSize", "(J)I", "GetFooterInfo_dataSize_JHandler")]
		public virtual unsafe int FooterInfo_dataSize (long p0)
		{
			const string __id = "footerInfo_dataSize.(J)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		private static Delegate GetFooterInfo_dataSize_JHandler ()
		{
			if (cb_footerInfo_dataSize_J == null)
				cb_footerInfo_dataSize_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_FooterInfo_dataSize_J);
			return cb_footerInfo_dataSize_J;
		}

		/// <summary>
		/// The int result from the virtual method goes straight back to Java.
		/// </summary>
		static int n_FooterInfo_dataSize_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FooterInfo_dataSize (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='FooterInfo_hasSignedDataInfo' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("footerInfo_hasSignedDataInfo", "(J)Z", "GetFooterInfo_hasSignedDataInfo_JHandler")]
		public virtual unsafe bool FooterInfo_hasSignedDataInfo (long p0)
		{
			// The Z return is a JNI boolean and is returned as a C# bool.
			const string __id = "footerInfo_hasSignedDataInfo.(J)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

		private static Delegate GetFooterInfo_hasSignedDataInfo_JHandler ()
		{
			if (cb_footerInfo_hasSignedDataInfo_J == null)
				cb_footerInfo_hasSignedDataInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_Z) n_FooterInfo_hasSignedDataInfo_J);
			return cb_footerInfo_hasSignedDataInfo_J;
		}

		/// <summary>
		/// Forwards the long and returns the virtual method's bool to Java.
		/// </summary>
		static bool n_FooterInfo_hasSignedDataInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FooterInfo_hasSignedDataInfo (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='FooterInfo_new' and count(parameter)=0]"
		[Register ("footerInfo_new", "()J", "GetFooterInfo_newHandler")]
		public virtual unsafe long FooterInfo_new ()
		{
			// The signature ()J has no parameters, so null is passed in place of an argument
			// array.
			const string __id = "footerInfo_new.()J";
			// The Java long comes back as a C# long, unchanged.
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
		}

		private static Delegate GetFooterInfo_newHandler ()
		{
			if (cb_footerInfo_new == null)
				cb_footerInfo_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_FooterInfo_new);
			return cb_footerInfo_new;
		}

		/// <summary>
		/// No arguments besides the object handle; the long from the virtual method is returned to
		/// Java as is.
		/// </summary>
		static long n_FooterInfo_new (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FooterInfo_new ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='FooterInfo_setDataSize' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
		[Register ("footerInfo_setDataSize", "(JI)V", "GetFooterInfo_setDataSize_JIHandler")]
		public virtual unsafe void FooterInfo_setDataSize (long p0, int p1)
		{
			// The signature (JI)V takes a long and then an int, in that slot order, and returns
			// nothing.
			const string __id = "footerInfo_setDataSize.(JI)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		private static Delegate GetFooterInfo_setDataSize_JIHandler ()
		{
			if (cb_footerInfo_setDataSize_JI == null)
				cb_footerInfo_setDataSize_JI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJI_V) n_FooterInfo_setDataSize_JI);
			return cb_footerInfo_setDataSize_JI;
		}

		/// <summary>
		/// Both primitives arrive already converted and are passed straight through.
		/// </summary>
		static void n_FooterInfo_setDataSize_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FooterInfo_setDataSize (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='FooterInfo_signedDataInfo' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("footerInfo_signedDataInfo", "(J)Lcom/galvivo/crypto/foundation/SignedDataInfo;", "GetFooterInfo_signedDataInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.SignedDataInfo FooterInfo_signedDataInfo (long p0)
		{
			// The return type is a SignedDataInfo object, so the call yields a reference rather
			// than a value.
			const string __id = "footerInfo_signedDataInfo.(J)Lcom/galvivo/crypto/foundation/SignedDataInfo;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// GetObject finds or creates the managed peer for the returned reference.
			// TransferLocalRef makes it take over and release that local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.SignedDataInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		private static Delegate GetFooterInfo_signedDataInfo_JHandler ()
		{
			if (cb_footerInfo_signedDataInfo_J == null)
				cb_footerInfo_signedDataInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_FooterInfo_signedDataInfo_J);
			return cb_footerInfo_signedDataInfo_J;
		}

		static IntPtr n_FooterInfo_signedDataInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the managed result's Java
			// object, to use as the native method's return value.
			return JNIEnv.ToLocalJniHandle (__this.FooterInfo_signedDataInfo (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='GroupSessionMessage_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("groupSessionMessage_close", "(J)V", "GetGroupSessionMessage_close_JHandler")]
		public virtual unsafe void GroupSessionMessage_close (long p0)
		{
			// The signature (J)V means one long in and nothing back.
			const string __id = "groupSessionMessage_close.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		private static Delegate GetGroupSessionMessage_close_JHandler ()
		{
			if (cb_groupSessionMessage_close_J == null)
				cb_groupSessionMessage_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_GroupSessionMessage_close_J);
			return cb_groupSessionMessage_close_J;
		}

		/// <summary>
		/// Forwards the long to the virtual method on the resolved peer.
		/// </summary>
		static void n_GroupSessionMessage_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GroupSessionMessage_close (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='GroupSessionMessage_deserialize' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("groupSessionMessage_deserialize", "([B)Lcom/galvivo/crypto/foundation/GroupSessionMessage;", "GetGroupSessionMessage_deserialize_arrayBHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage GroupSessionMessage_deserialize (byte[] p0)
		{
			// Copies the input bytes into a new Java array before the try. The finally copies it
			// back and frees it only when p0 was non-null.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				const string __id = "groupSessionMessage_deserialize.([B)Lcom/galvivo/crypto/foundation/GroupSessionMessage;";
				// The [B input produces a GroupSessionMessage reference, which is then wrapped as
				// a managed peer.
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupSessionMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copy-back must run before DeleteLocalRef, because the native handle is invalid
				// after deletion.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps the managed input array reachable until its copy-back is finished.
				global::System.GC.KeepAlive (p0);
			}
		}

		private static Delegate GetGroupSessionMessage_deserialize_arrayBHandler ()
		{
			if (cb_groupSessionMessage_deserialize_arrayB == null)
				cb_groupSessionMessage_deserialize_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GroupSessionMessage_deserialize_arrayB);
			return cb_groupSessionMessage_deserialize_arrayB;
		}

		/// <summary>
		/// The Java array is turned into a managed copy. The returned peer is converted to a local
		/// handle before the copy-back, so the result is ready before the input is written back.
		/// </summary>
		static IntPtr n_GroupSessionMessage_deserialize_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed result is converted to a local JNI handle that Java receives as the
			// return value.
			var __ret = JNIEnv.ToLocalJniHandle (__this.GroupSessionMessage_deserialize (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='GroupSessionMessage_getEpoch' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("groupSessionMessage_getEpoch", "(J)J", "GetGroupSessionMessage_getEpoch_JHandler")]
		public virtual unsafe long GroupSessionMessage_getEpoch (long p0)
		{
			// The signature (J)J means both argument and return are longs, so nothing needs
			// releasing.
			const string __id = "groupSessionMessage_getEpoch.(J)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
		}

		private static Delegate GetGroupSessionMessage_getEpoch_JHandler ()
		{
			if (cb_groupSessionMessage_getEpoch_J == null)
				cb_groupSessionMessage_getEpoch_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_J) n_GroupSessionMessage_getEpoch_J);
			return cb_groupSessionMessage_getEpoch_J;
		}

		/// <summary>
		/// Returns the long from the virtual method to Java unchanged.
		/// </summary>
		static long n_GroupSessionMessage_getEpoch_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GroupSessionMessage_getEpoch (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='GroupSessionMessage_getSessionId' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("groupSessionMessage_getSessionId", "(J)[B", "GetGroupSessionMessage_getSessionId_JHandler")]
		public virtual unsafe byte[] GroupSessionMessage_getSessionId (long p0)
		{
			// The signature (J)[B means a long goes in and a byte-array reference comes out.
			const string __id = "groupSessionMessage_getSessionId.(J)[B";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Copies the returned Java array into a managed byte[] and releases the local
			// reference through TransferLocalRef.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		private static Delegate GetGroupSessionMessage_getSessionId_JHandler ()
		{
			if (cb_groupSessionMessage_getSessionId_J == null)
				cb_groupSessionMessage_getSessionId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_GroupSessionMessage_getSessionId_J);
			return cb_groupSessionMessage_getSessionId_J;
		}

		/// <summary>
		/// Java receives a new Java byte array built from the managed result of the virtual method.
		/// </summary>
		static IntPtr n_GroupSessionMessage_getSessionId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GroupSessionMessage_getSessionId (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='GroupSessionMessage_getType' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("groupSessionMessage_getType", "(J)Lcom/galvivo/crypto/foundation/GroupMsgType;", "GetGroupSessionMessage_getType_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.GroupMsgType GroupSessionMessage_getType (long p0)
		{
			// The return type is a GroupMsgType object reference, wrapped as a managed peer below.
			const string __id = "groupSessionMessage_getType.(J)Lcom/galvivo/crypto/foundation/GroupMsgType;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef hands the returned local reference to GetObject, which releases it
			// after finding or creating the peer.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.GroupMsgType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		private static Delegate GetGroupSessionMessage_getType_JHandler ()
		{
			if (cb_groupSessionMessage_getType_J == null)
				cb_groupSessionMessage_getType_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_GroupSessionMessage_getType_J);
			return cb_groupSessionMessage_getType_J;
		}

		/// <summary>
		/// The managed GroupMsgType result is converted to a local JNI handle for Java to receive.
		/// </summary>
		static IntPtr n_GroupSessionMessage_getType_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GroupSessionMessage_getType (p0));
		}

		/// <summary>
		/// Same lazy caching as the other handler getters: the delegate is built on first request,
		/// then reused and kept reachable through its static field.
		/// </summary>
		private static Delegate GetGroupSessionMessage_newHandler ()
		{
			if (cb_groupSessionMessage_new == null)
				cb_groupSessionMessage_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GroupSessionMessage_new);
			return cb_groupSessionMessage_new;
		}

	}
}
