/*
 * Exposes a Java class's static conversions between encoded byte arrays, AlgId and OidId values,
 * plus a byte-array comparison, to managed code through JNI. Each static method builds a JNI
 * argument block and marshals managed inputs into Java references. It then invokes the Java static
 * method through the shared _members table, keyed by method name and JNI signature, and turns the
 * result into a managed array or peer wrapper. Byte-array inputs are copied into new Java arrays
 * before the call and copied back afterward, so the caller's array ends up holding whatever the
 * Java side left in it.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Oid']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/Oid", DoNotGenerateAcw=true)]
	public class Oid : global::Java.Lang.Object {
		/// <summary>
		/// Gives other types in this assembly the JNI class handle for the Java class, resolved
		/// through _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Routes the base Java.Lang.Object's member lookups through this class's members table
		/// instead of the base class's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}
		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this binding
		/// covers. The runtime compares them with an instance's actual type when deciding how to
		/// dispatch calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		/// <summary>
		/// Wraps an existing Java object, for example one returned from Java. The transfer argument
		/// says whether this wrapper takes over the JNI reference or leaves it with the caller.
		/// </summary>
		protected Oid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Oid']/constructor[@name='Oid' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Oid () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java peer exists for this object, so creating a
			// second Java instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing GetType() rather than typeof(Oid) lets a managed subclass create an instance
			// of its own Java class through the same no-argument signature.
			var o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The handle must be set before FinishCreateInstance runs the Java constructor on it.
			// TransferLocalRef makes this wrapper own the local reference.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Oid']/method[@name='equal' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register ("equal", "([B[B)Z", "")]
		public static unsafe bool Equal (byte[] lhs, byte[] rhs)
		{
			// The key joins the Java method name with its JNI signature: two byte arrays in, a
			// boolean out.
			const string __id = "equal.([B[B)Z";
			// Both managed arrays are copied into new Java arrays, and each local reference is
			// released in the finally block.
			IntPtr native_lhs = JNIEnv.NewArray (lhs);
			IntPtr native_rhs = JNIEnv.NewArray (rhs);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_lhs);
				__args [1] = new JniArgumentValue (native_rhs);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				// The copy-back runs even when the call throws, so any change the Java side made
				// is visible in lhs. The null check skips an argument that had no Java array to
				// copy from.
				if (lhs != null) {
					JNIEnv.CopyArray (native_lhs, lhs);
					JNIEnv.DeleteLocalRef (native_lhs);
				}
				if (rhs != null) {
					JNIEnv.CopyArray (native_rhs, rhs);
					JNIEnv.DeleteLocalRef (native_rhs);
				}
				// Keeps both managed arrays reachable until the JNI call and the copy-back have
				// finished.
				GC.KeepAlive (lhs);
				GC.KeepAlive (rhs);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Oid']/method[@name='fromAlgId' and count(parameter)=1 and parameter[1][@type='AlgId']]"
		[Register ("fromAlgId", "(Lcom/galvivo/crypto/foundation/AlgId;)[B", "")]
		public static unsafe byte[] FromAlgId (global::Com.Galvivo.Crypto.Foundation.AlgId algId)
		{
			const string __id = "fromAlgId.(Lcom/galvivo/crypto/foundation/AlgId;)[B";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null algId is not rejected here; it is sent to Java as a null reference.
				__args [0] = new JniArgumentValue (algId == null ? IntPtr.Zero : ((global::Java.Lang.Object) algId).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetArray copies the returned Java byte array into a new managed array, and
				// TransferLocalRef frees the local reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				GC.KeepAlive (algId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Oid']/method[@name='fromId' and count(parameter)=1 and parameter[1][@type='OidId']]"
		[Register ("fromId", "(Lcom/galvivo/crypto/foundation/OidId;)[B", "")]
		public static unsafe byte[] FromId (global::Com.Galvivo.Crypto.Foundation.OidId oidId)
		{
			const string __id = "fromId.(Lcom/galvivo/crypto/foundation/OidId;)[B";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Uses the same marshalling as FromAlgId: a null oidId becomes a Java null
				// argument.
				__args [0] = new JniArgumentValue (oidId == null ? IntPtr.Zero : ((global::Java.Lang.Object) oidId).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				GC.KeepAlive (oidId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Oid']/method[@name='idToAlgId' and count(parameter)=1 and parameter[1][@type='OidId']]"
		[Register ("idToAlgId", "(Lcom/galvivo/crypto/foundation/OidId;)Lcom/galvivo/crypto/foundation/AlgId;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.AlgId IdToAlgId (global::Com.Galvivo.Crypto.Foundation.OidId oidId)
		{
			const string __id = "idToAlgId.(Lcom/galvivo/crypto/foundation/OidId;)Lcom/galvivo/crypto/foundation/AlgId;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (oidId == null ? IntPtr.Zero : ((global::Java.Lang.Object) oidId).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject wraps the returned local reference as an AlgId peer and takes
				// ownership of that reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (oidId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Oid']/method[@name='toAlgId' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("toAlgId", "([B)Lcom/galvivo/crypto/foundation/AlgId;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.AlgId ToAlgId (byte[] oid)
		{
			const string __id = "toAlgId.([B)Lcom/galvivo/crypto/foundation/AlgId;";
			// oid is copied into a Java array for the call and copied back in the finally block,
			// the same pattern Equal uses.
			IntPtr native_oid = JNIEnv.NewArray (oid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_oid);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (oid != null) {
					JNIEnv.CopyArray (native_oid, oid);
					JNIEnv.DeleteLocalRef (native_oid);
				}
				GC.KeepAlive (oid);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Oid']/method[@name='toId' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("toId", "([B)Lcom/galvivo/crypto/foundation/OidId;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.OidId ToId (byte[] oid)
		{
			const string __id = "toId.([B)Lcom/galvivo/crypto/foundation/OidId;";
			IntPtr native_oid = JNIEnv.NewArray (oid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_oid);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The result is wrapped as an OidId, so this method takes FromId's result type as
				// its argument and returns FromId's argument type.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (oid != null) {
					JNIEnv.CopyArray (native_oid, oid);
					JNIEnv.DeleteLocalRef (native_oid);
				}
				GC.KeepAlive (oid);
			}
		}

		/// <summary>
		/// This is the shared JNI member table for the Java class. Every constructor and method
		/// above resolves its IDs through it, using their __id strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/Oid", typeof (Oid));

	}
}
