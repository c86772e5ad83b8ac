/*
 * Lets .NET call, through IAlgInfo, a Java object whose class implements AlgInfo. The constructor
 * checks the handle's class and keeps a global reference to the object's runtime class. algId's
 * method ID is resolved from that class on first use and cached. The static n_AlgId path runs the
 * other way, letting Java call a .NET implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/AlgInfo", DoNotGenerateAcw=true)]
	internal class IAlgInfoInvoker : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IAlgInfo {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/AlgInfo", typeof (IAlgInfoInvoker));

		/// <summary>
		/// Holds a global reference to the runtime class of the wrapped object; it is released in
		/// Dispose.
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

		public static new global::Com.Galvivo.Crypto.Foundation.IAlgInfo? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (handle, transfer);
		}

		/// <summary>
		/// Throws before the peer exists if the handle is not an AlgInfo, naming the actual Java
		/// class in the message.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.crypto.foundation.AlgInfo"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAlgInfoInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class is found from Handle, which the base constructor has already set at this
			// point; the local reference is freed once the global one exists.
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
		/// Entry point for a Java call to algId on a .NET implementation; the result goes back to
		/// Java as a new local reference.
		/// </summary>
		static IntPtr n_AlgId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AlgId ());
		}
#pragma warning restore 0169

		/// <summary>
		/// This cached ID belongs to this instance's runtime class, so it is kept per wrapper
		/// rather than shared.
		/// </summary>
		IntPtr id_algId;
		public global::Com.Galvivo.Crypto.Foundation.AlgId AlgId ()
		{
			if (id_algId == IntPtr.Zero)
				id_algId = JNIEnv.GetMethodID (class_ref, "algId", "()Lcom/galvivo/crypto/foundation/AlgId;");
			// The Java result is a local reference that GetObject takes over.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (JNIEnv.CallObjectMethod (Handle, id_algId), JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
