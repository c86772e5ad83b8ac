/*
 * Lets .NET call, through IAlgInfoDeserializer, a Java object of any class that implements the
 * deserializer interface. The constructor first checks the handle's class. It then keeps a global
 * reference to the object's own runtime class, and the method ID for deserialize is looked up from
 * that class on the first call and cached per instance. Deserialize copies the bytes into a new
 * Java array, calls Java, and copies the array back so changes made in Java reach the caller.
 * Dispose frees the class reference before the base releases the object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

	/// <summary>
	/// DoNotGenerateAcw means no Java-side wrapper class is produced for this type; it only wraps
	/// objects that already exist in Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/AlgInfoDeserializer", DoNotGenerateAcw=true)]
	internal class IAlgInfoDeserializerInvoker : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IAlgInfoDeserializer {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/AlgInfoDeserializer", typeof (IAlgInfoDeserializerInvoker));

		/// <summary>
		/// Holds a global reference to the wrapped object's runtime class rather than the
		/// interface, so GetMethodID finds the implementing class's method.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// This is the interface class itself, used only to check handles in Validate.
		/// </summary>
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

		public static new global::Com.Galvivo.Crypto.Foundation.IAlgInfoDeserializer? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfoDeserializer> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle of the wrong class throws
		/// InvalidCastException naming the real Java class before any peer is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.crypto.foundation.AlgInfoDeserializer"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after deleting it means a second Dispose does not delete the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAlgInfoDeserializerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that would die with the current JNI frame,
			// so it is promoted to a global one and the local copy is freed.
			IntPtr local_ref  = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_deserialize_arrayB;
#pragma warning disable 0169
		static Delegate GetDeserialize_arrayBHandler ()
		{
			if (cb_deserialize_arrayB == null)
				cb_deserialize_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_Deserialize_arrayB));
			return cb_deserialize_arrayB;
		}

		/// <summary>
		/// Runs when Java calls deserialize on a .NET implementation; the Java array is copied into
		/// a managed byte[] for the call.
		/// </summary>
		static IntPtr n_Deserialize_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfoDeserializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.ToLocalJniHandle (__this.Deserialize (p0));
			// Copying back lets in-place edits made by the .NET code show up in the caller's Java
			// array; a null array skips this step.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero means the method ID has not been looked up yet for this instance.
		/// </summary>
		IntPtr id_deserialize_arrayB;
		public unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo Deserialize (byte[]? p0)
		{
			if (id_deserialize_arrayB == IntPtr.Zero)
				id_deserialize_arrayB = JNIEnv.GetMethodID (class_ref, "deserialize", "([B)Lcom/galvivo/crypto/foundation/AlgInfo;");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			var __ret = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (JNIEnv.CallObjectMethod (Handle, id_deserialize_arrayB, __args), JniHandleOwnership.TransferLocalRef)!;
			// The managed array is refreshed from the Java copy, and the temporary array's local
			// reference is freed; both happen only when an array was passed.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

	}
}
