/*
 * Maps the Base64EncodedArray Java annotation in two ways: a C# attribute tied to it by name, and
 * an interface whose invoker class wraps a Java annotation instance. On construction, the invoker
 * checks that the handle really is a Base64EncodedArray and keeps a global reference to that
 * object's Java class. It forwards annotationType, equals, hashCode and toString to Java, looking
 * up each method ID on first use. The static n_ methods run the other way: as JNI callbacks they
 * find the managed peer for a Java object and call the matching interface method, with their
 * delegates created lazily and cached in static fields.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Keyknox.Utils {
	// Metadata.xml XPath annotation reference: path="/api/package[@name='com.galvivo.keyknox.utils']/annotation[@name='Base64EncodedArray']"
	[global::Android.Runtime.Annotation("com.galvivo.keyknox.utils.Base64EncodedArray")]
	public class Base64EncodedArrayAttribute : global::System.Attribute {

		public Base64EncodedArrayAttribute () : base ()
		{
		}
	}

	/// <summary>
	/// <para>Annotation that specify that some value (for private it's Array of Bytes) will be encoded as Base64.</para>
	/// </summary>
	public interface IBase64EncodedArray : global::Java.Lang.Annotation.IAnnotation {

	}

	/// <summary>
	/// Wraps a Java annotation instance that has no managed class of its own.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/keyknox/utils/Base64EncodedArray", DoNotGenerateAcw = true)]
	internal class IBase64EncodedArrayInvoker : global::Java.Lang.Object, IBase64EncodedArray {
		/// <summary>
		/// Global reference to the runtime class of the wrapped instance. It is set in the
		/// constructor and released in Dispose, and every method ID below is looked up against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The declared annotation type from _members, used for the instance check in Validate; it
		/// can differ from class_ref, which is the instance's own runtime class.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Uses the instance's own class rather than the declared annotation type.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IBase64EncodedArray GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			// Wraps a raw handle as the interface, with transfer deciding who owns the reference
			// afterwards.
			return global::Java.Lang.Object.GetObject<IBase64EncodedArray> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor binds the handle, so an object of the wrong type is
			// rejected with an InvalidCastException naming both types, and no wrapper is created.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.keyknox.utils.Base64EncodedArray"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Only the class reference is released here; the object reference is left to
			// base.Dispose. Zeroing the field makes a second Dispose skip the delete.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBase64EncodedArrayInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that only lasts for the current JNI frame,
			// so it is promoted to a global reference and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		static Delegate cb_annotationType;
		IntPtr id_annotationType;
		static Delegate GetAnnotationTypeHandler ()
		{
			// The callback delegate is built once and held in a static field, so it stays
			// reachable for as long as Java may call it.
			if (cb_annotationType == null)
				cb_annotationType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AnnotationType);
			return cb_annotationType;
		}

		static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with Java; only a managed view of it
			// is looked up.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Utils.IBase64EncodedArray> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The Class result is handed back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (((global::Java.Lang.Annotation.IAnnotation) __this).AnnotationType ());
		}

		public unsafe global::Java.Lang.Class AnnotationType ()
		{
			// The method ID is looked up on first call and cached per instance; it stays valid
			// while class_ref is held.
			if (id_annotationType == IntPtr.Zero)
				id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_equals_Ljava_lang_Object_;
		IntPtr id_equals_Ljava_lang_Object_;
		static Delegate GetEquals_Ljava_lang_Object_Handler ()
		{
			if (cb_equals_Ljava_lang_Object_ == null)
				cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Equals_Ljava_lang_Object_);
			return cb_equals_Ljava_lang_Object_;
		}

		static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Utils.IBase64EncodedArray> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The other object is wrapped without taking ownership; a null Java argument becomes
			// null.
			var obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return ((global::Java.Lang.Annotation.IAnnotation) __this).Equals (obj);
		}

		public unsafe bool Equals (global::Java.Lang.Object obj)
		{
			if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
				id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
			// One JValue slot for obj; a null object crosses as a null handle.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (((object) obj) == null ? IntPtr.Zero : obj.Handle);
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_equals_Ljava_lang_Object_, __args);
		}

		static Delegate cb_hashCode;
		IntPtr id_hashCode;
		static Delegate GetGetHashCodeHandler ()
		{
			if (cb_hashCode == null)
				cb_hashCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHashCode);
			return cb_hashCode;
		}

		static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
		{
			// Calls the interface's GetHashCode on the managed peer of the Java object and returns
			// its int to Java.
			return ((global::Java.Lang.Annotation.IAnnotation) global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Utils.IBase64EncodedArray> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)).GetHashCode ();
		}

		public unsafe int GetHashCode ()
		{
			if (id_hashCode == IntPtr.Zero)
				id_hashCode = JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
			// Returns Java's hashCode result as an int.
			return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_hashCode);
		}

		static Delegate cb_toString;
		IntPtr id_toString;
		static Delegate GetToStringHandler ()
		{
			if (cb_toString == null)
				cb_toString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToString);
			return cb_toString;
		}

		static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Utils.IBase64EncodedArray> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// NewString creates a Java string local reference, which Java receives as the return
			// value.
			return JNIEnv.NewString (((global::Java.Lang.Annotation.IAnnotation) __this).ToString ());
		}

		public unsafe string ToString ()
		{
			if (id_toString == IntPtr.Zero)
				id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
			// GetString reads the returned Java string into a managed string and frees its local
			// reference.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_toString), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Keyed to the annotation's Java name; supplies java_class_ref and ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/keyknox/utils/Base64EncodedArray", typeof (IBase64EncodedArrayInvoker));
	}
}
