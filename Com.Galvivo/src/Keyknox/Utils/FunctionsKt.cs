/*
 * Exposes static Java helper functions for Base64 conversion and for unwrapping a companion class.
 * Each method converts its argument into a Java local reference, calls the static Java method
 * through _members by name and JNI signature, and turns the result back into a managed string,
 * byte array or Class. Base64Decode and Base64Encode each have two overloads, one taking bytes and
 * one taking a string, told apart only by their signatures. Every Java local reference a method
 * creates is released in its finally block.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Galvivo.Keyknox.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.keyknox.utils']/class[@name='FunctionsKt']"
	[global::Android.Runtime.Register("com/galvivo/keyknox/utils/FunctionsKt", DoNotGenerateAcw=true)]
	public sealed class FunctionsKt : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI handle of the Java FunctionsKt class, resolved through _members.
		/// </summary>
		internal static IntPtr class_ref {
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so C# callers reach this class only through its static methods.
		/// </summary>
		internal FunctionsKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.utils']/class[@name='FunctionsKt']/method[@name='base64Decode' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("base64Decode", "([B)Ljava/lang/String;", "")]
		unsafe public static string Base64Decode (byte[] array)
		{
			// The managed array is copied into a new Java byte[] before the try, so the finally
			// block can release it.
			IntPtr native_array = global::Android.Runtime.JNIEnv.NewArray (array);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_array);
				// StaticMethods is used because the Java function is static; no instance handle is
				// passed.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("base64Decode.([B)Ljava/lang/String;", __args);
				// Reads the returned Java string into a managed string and frees its local
				// reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The Java array contents are copied back into the caller's array, then the Java
				// copy is freed; with a null array there is nothing to copy or free.
				if (array != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_array, array);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_array);
				}
				GC.KeepAlive (array);
			}
		}

		[Register ("base64Decode", "(Ljava/lang/String;)[B", "")]
		unsafe public static byte[] Base64Decode (string @string)
		{
			// The managed string becomes a new Java string local reference, freed in finally
			// whether or not the call throws.
			IntPtr native_string = global::Android.Runtime.JNIEnv.NewString (@string);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_string);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("base64Decode.(Ljava/lang/String;)[B", __args);
				// GetArray copies the returned Java byte[] into a new managed array and frees the
				// local reference.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_string);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.utils']/class[@name='FunctionsKt']/method[@name='base64Encode' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("base64Encode", "([B)Ljava/lang/String;", "")]
		unsafe public static string Base64Encode (byte[] array)
		{
			IntPtr native_array = global::Android.Runtime.JNIEnv.NewArray (array);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_array);
				// Same static-call path as the byte-array Base64Decode overload, but keyed to
				// base64Encode.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("base64Encode.([B)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The array is copied back into the caller's array and the Java copy freed, as in
				// Base64Decode.
				if (array != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_array, array);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_array);
				}
				GC.KeepAlive (array);
			}
		}

		[Register ("base64Encode", "(Ljava/lang/String;)[B", "")]
		unsafe public static byte[] Base64Encode (string @string)
		{
			IntPtr native_string = global::Android.Runtime.JNIEnv.NewString (@string);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_string);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("base64Encode.(Ljava/lang/String;)[B", __args);
				// The returned Java byte[] is copied into a managed array and its reference freed.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_string);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.keyknox.utils']/class[@name='FunctionsKt']/method[@name='unwrapCompanionClass' and count(parameter)=1 and parameter[1][@type='java.lang.Class']]"
		[Register ("unwrapCompanionClass", "(Ljava/lang/Class;)Ljava/lang/Class;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T",})]
		unsafe public static global::Java.Lang.Class UnwrapCompanionClass (global::Java.Lang.Class ofClass)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Class argument crosses as its handle, or as a null handle when null.
				__args [0] = new JniArgumentValue (((object) ofClass) == null ? IntPtr.Zero : ((global::Java.Lang.Object) ofClass).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("unwrapCompanionClass.(Ljava/lang/Class;)Ljava/lang/Class;", __args);
				// The returned Class is wrapped as a managed peer and its local reference freed; a
				// null result gives null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (ofClass);
			}
		}

		/// <summary>
		/// Caches the FunctionsKt class and static method IDs; the name-and-signature keys above
		/// must match the Java methods exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/keyknox/utils/FunctionsKt", typeof (FunctionsKt));
	}
}
