/*
 * Exposes the static Java argument checks of the Validator class to .NET over JNI. Each check
 * method converts its managed arguments into new Java local references, calls a void Java method,
 * and deletes those references in a finally block, so they are freed even when the Java call
 * throws. A Java exception from the call reaches the caller as a managed exception. Byte arrays
 * are copied into a new Java array and copied back afterwards, lists become a java.util.List, and
 * the message becomes a new Java string.
 */
namespace Com.Galvivo.Common.Util {
	/// <summary>
	/// Binds to the Java Validator class. Unlike SerializeUtils, this type is not sealed and has a
	/// protected handle constructor, so managed types can derive from it.
	/// </summary>
	[Android.Runtime.Register ("com/galvivo/common/util/Validator", DoNotGenerateAcw=true)]
	public class Validator : Java.Lang.Object {
		internal new static nint class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>Creates a new instance of the Validator class.</summary>
		protected Validator (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
		/// <summary>
		/// Creates a Java Validator in the same order as the SerializeUtils constructor: return
		/// early when already bound, then start, bind and finish.
		/// </summary>
		[Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Validator () : base (
				(global::System.IntPtr) 0,
				(global::Android.Runtime.JniHandleOwnership) 0)
		{
			if (base.Handle != global::System.IntPtr.Zero)
				return;
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle(__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		[Android.Runtime.Register ("checkEmptyAgrument", "([BLjava/lang/String;)V", "")]
		public static unsafe void CheckEmptyAgrument (byte[]? data, string? message)
		{
			const string __id = "checkEmptyAgrument.([BLjava/lang/String;)V";
			// NewArray makes a new Java byte[] holding a copy of data, or a zero handle for null.
			// For example, a 4-byte array gives a 4-element Java array.
			nint native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			// NewString makes a Java string local reference, or a zero handle when message is
			// null.
			nint native_message = global::Android.Runtime.JNIEnv.NewString (message);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_message);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Only a non-null array has a Java copy. CopyArray writes the Java array's
				// contents back into data before that reference is deleted, so all 4 bytes in the
				// example match the Java array afterwards.
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// String overload. Both strings become new Java strings owned by local references, which
		/// the finally block deletes.
		/// </summary>
		[Android.Runtime.Register ("checkEmptyAgrument", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void CheckEmptyAgrument (string? @string, string? message)
		{
			const string __id = "checkEmptyAgrument.(Ljava/lang/String;Ljava/lang/String;)V";
			nint native_string = global::Android.Runtime.JNIEnv.NewString (@string);
			nint native_message = global::Android.Runtime.JNIEnv.NewString (message);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_string);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_message);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_string);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
			}
		}

		[Android.Runtime.Register ("checkEmptyAgrument", "(Ljava/util/List;Ljava/lang/String;)V", "")]
		public static unsafe void CheckEmptyAgrument (global::System.Collections.Generic.IList<object>? list, string? message)
		{
			const string __id = "checkEmptyAgrument.(Ljava/util/List;Ljava/lang/String;)V";
			// ToLocalJniHandle turns the managed list into a java.util.List local reference, or a
			// zero handle for a null list.
			nint native_list = global::Android.Runtime.JavaList<object>.ToLocalJniHandle (list);
			nint native_message = global::Android.Runtime.JNIEnv.NewString (message);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_list);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_message);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_list);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				global::System.GC.KeepAlive (list);
			}
		}

		/// <summary>
		/// The object is passed by its existing handle and not copied, so only the message needs a
		/// new reference and a delete.
		/// </summary>
		[Android.Runtime.Register ("checkNullAgrument", "(Ljava/lang/Object;Ljava/lang/String;)V", "")]
		public static unsafe void CheckNullAgrument (global::Java.Lang.Object? o, string? message)
		{
			const string __id = "checkNullAgrument.(Ljava/lang/Object;Ljava/lang/String;)V";
			nint native_message = global::Android.Runtime.JNIEnv.NewString (message);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((o == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) o).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_message);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				// Keeps o reachable, and its Java handle valid, until the call has returned.
				global::System.GC.KeepAlive (o);
			}
		}

		/// <summary>
		/// Same marshalling as the byte-array checkEmptyAgrument, but calls checkNullEmptyAgrument.
		/// </summary>
		[Android.Runtime.Register ("checkNullEmptyAgrument", "([BLjava/lang/String;)V", "")]
		public static unsafe void CheckNullEmptyAgrument (byte[]? data, string? message)
		{
			const string __id = "checkNullEmptyAgrument.([BLjava/lang/String;)V";
			nint native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			nint native_message = global::Android.Runtime.JNIEnv.NewString (message);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_message);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// List variant of checkNullEmptyAgrument, marshalled the same way as the list
		/// checkEmptyAgrument.
		/// </summary>
		[Android.Runtime.Register ("checkNullEmptyAgrument", "(Ljava/util/List;Ljava/lang/String;)V", "")]
		public static unsafe void CheckNullEmptyAgrument (global::System.Collections.Generic.IList<object>? list, string? message)
		{
			const string __id = "checkNullEmptyAgrument.(Ljava/util/List;Ljava/lang/String;)V";
			nint native_list = global::Android.Runtime.JavaList<object>.ToLocalJniHandle (list);
			nint native_message = global::Android.Runtime.JNIEnv.NewString (message);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_list);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_message);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_list);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				global::System.GC.KeepAlive (list);
			}
		}

		/// <summary>
		/// Member table for the Java Validator class, caching the static method IDs for the __id
		/// keys above.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/galvivo/common/util/Validator", typeof (Validator));
	}
}
