/*
 * Lets .NET call, through IAlg, a Java object whose class implements Alg. Three Java methods are
 * covered: algId, produceAlgInfo and restoreAlgInfo. The constructor checks the handle's class and
 * keeps a global reference to the object's runtime class. Each method's ID is looked up from that
 * class on first use and cached in its own field. The static n_* callbacks let Java call the same
 * three methods on a .NET implementation. Dispose frees the class reference before the base
 * releases the object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/Alg", DoNotGenerateAcw=true)]
	internal class IAlgInvoker : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IAlg {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/Alg", typeof (IAlgInvoker));

		/// <summary>
		/// Holds a global reference to the implementing class, used for every GetMethodID lookup
		/// below and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new global::Com.Galvivo.Crypto.Foundation.IAlg? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlg> (handle, transfer);
		}

		/// <summary>
		/// A handle whose class does not implement Alg is rejected with InvalidCastException before
		/// the base constructor wraps it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.crypto.foundation.Alg"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The check and the zeroing together keep repeated Dispose calls from freeing the
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAlgInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one, because the cached method IDs
			// depend on this class staying valid after the constructor returns.
			IntPtr local_ref  = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_algId;
#pragma warning disable 0169
		static Delegate GetAlgIdHandler ()
		{
			if (cb_algId == null)
				cb_algId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_AlgId));
			return cb_algId;
		}

		/// <summary>
		/// Maps the Java receiver to its .NET peer and returns the AlgId as a new local reference
		/// for Java.
		/// </summary>
		static IntPtr n_AlgId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AlgId ());
		}
#pragma warning restore 0169

		IntPtr id_algId;
		public global::Com.Galvivo.Crypto.Foundation.AlgId AlgId ()
		{
			// The lookup happens only on the first call; later calls reuse the cached ID.
			if (id_algId == IntPtr.Zero)
				id_algId = JNIEnv.GetMethodID (class_ref, "algId", "()Lcom/galvivo/crypto/foundation/AlgId;");
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (JNIEnv.CallObjectMethod (Handle, id_algId), JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_produceAlgInfo;
#pragma warning disable 0169
		static Delegate GetProduceAlgInfoHandler ()
		{
			if (cb_produceAlgInfo == null)
				cb_produceAlgInfo = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_ProduceAlgInfo));
			return cb_produceAlgInfo;
		}

		/// <summary>
		/// Returns the AlgInfo produced by the .NET implementation to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_ProduceAlgInfo (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ProduceAlgInfo ());
		}
#pragma warning restore 0169

		IntPtr id_produceAlgInfo;
		public global::Com.Galvivo.Crypto.Foundation.IAlgInfo ProduceAlgInfo ()
		{
			// The ID is resolved from the implementing class with signature
			// ()Lcom/galvivo/crypto/foundation/AlgInfo; and cached in its own field.
			if (id_produceAlgInfo == IntPtr.Zero)
				id_produceAlgInfo = JNIEnv.GetMethodID (class_ref, "produceAlgInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;");
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (JNIEnv.CallObjectMethod (Handle, id_produceAlgInfo), JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
#pragma warning disable 0169
		static Delegate GetRestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			if (cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_RestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_));
			return cb_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
		}

		/// <summary>
		/// The Java argument is wrapped with DoNotTransfer, so its reference stays owned by the JNI
		/// caller and is not freed here.
		/// </summary>
		static void n_RestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.RestoreAlgInfo (p0);
		}
#pragma warning restore 0169

		IntPtr id_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_;
		public unsafe void RestoreAlgInfo (global::Com.Galvivo.Crypto.Foundation.IAlgInfo? p0)
		{
			// The signature takes an AlgInfo and returns void, so the call needs one argument slot
			// and has no result to convert.
			if (id_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ == IntPtr.Zero)
				id_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_ = JNIEnv.GetMethodID (class_ref, "restoreAlgInfo", "(Lcom/galvivo/crypto/foundation/AlgInfo;)V");
			JValue* __args = stackalloc JValue [1];
			// A null argument reaches Java as null. Any other value must derive from
			// Java.Lang.Object, or the cast throws InvalidCastException before Java is called.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// This runs as a plain JNI call on the wrapped object's handle, and no reference
			// ownership changes hands.
			JNIEnv.CallVoidMethod  (Handle, id_restoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_, __args);
		}

	}
}
