/*
 * Wraps the Java exception class com/galvivo/sdk/crypto/exceptions/CryptoException, which extends
 * TelrorenException, so managed code can create it and catch it. Each public constructor builds
 * the Java object in the same three steps: it allocates the object using the JNI signature of the
 * chosen overload, attaches the returned local reference as this object's handle, and then runs
 * the Java constructor with the same arguments. The static _members table resolves the Java class.
 * The handle properties and all constructors share it, so any new member must use it with an exact
 * JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Crypto.Exceptions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.sdk.crypto.exceptions']/class[@name='CryptoException']"
	[global::Android.Runtime.Register ("com/galvivo/sdk/crypto/exceptions/CryptoException", DoNotGenerateAcw=true)]
	public class CryptoException : global::Com.Galvivo.Sdk.Utils.Exceptions.TelrorenException {

		/// <summary>
		/// Hides the inherited class_ref so that asking this type for its Java class gives the
		/// CryptoException class handle rather than the base exception's handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// All JNI member lookups for this type go through the shared _members table returned here.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		/// <summary>
		/// Reports this type's own Java class handle, taken from the same table, so lookups start
		/// at CryptoException rather than at the base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java CryptoException that already exists, for example
		/// one thrown in Java and surfacing in managed code. transfer says whether the wrapper
		/// takes ownership of the reference.
		/// </summary>
		protected CryptoException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once for the type. The class name must match the Java class exactly, or the
		/// lookup fails the first time a member is used.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvivo/sdk/crypto/exceptions/CryptoException", typeof (CryptoException));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.crypto.exceptions']/class[@name='CryptoException']/constructor[@name='CryptoException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CryptoException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passed IntPtr.Zero, so a non-zero Handle here means a Java peer is
			// already attached. Creating another would leave two Java objects for one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() rather than typeof(CryptoException) lets a managed subclass
			// allocate its own Java class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The wrapper takes ownership of the local reference returned by the allocation.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.crypto.exceptions']/class[@name='CryptoException']/constructor[@name='CryptoException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe CryptoException (string? message) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Turns message into a Java string local reference, which the finally block releases
			// whether or not the constructor throws.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				// The argument block lives on the stack and is read only during the two JNI calls
				// that follow.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.crypto.exceptions']/class[@name='CryptoException']/constructor[@name='CryptoException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe CryptoException (string? message, global::Java.Lang.Throwable? cause) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_message);
				// A null cause reaches the Java constructor as a null reference.
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
				// Keeps the cause wrapper, and so its handle, alive until the Java constructor has
				// returned.
				GC.KeepAlive (cause);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.crypto.exceptions']/class[@name='CryptoException']/constructor[@name='CryptoException' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register (".ctor", "(Ljava/lang/Throwable;)V", "")]
		public unsafe CryptoException (global::Java.Lang.Throwable? cause) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// No local reference is created in this overload, so the finally block only has to
			// keep cause alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Throwable;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Throwable;)V", this, __args);
			} finally {
				GC.KeepAlive (cause);
			}
		}

	}
}
