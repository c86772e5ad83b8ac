/*
 * Exposes a Java CipherAlgInfo object, built from an AlgId and a nonce byte array, as IAlgInfo and
 * IAutoCloseable. It is made empty, from an AlgId and nonce, from a cCtx value via GetInstance, or
 * by wrapping an existing reference; AlgId and Nonce read values back from Java. Managed calls go
 * out through the shared _members table, while each n_ callback lets Java call a managed override.
 * Byte arrays always cross JNI as copies.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/CipherAlgInfo", DoNotGenerateAcw=true)]
	public class CipherAlgInfo : global::Java.Lang.Object, global::Java.Lang.IAutoCloseable, global::Com.Galvivo.Crypto.Foundation.IAlgInfo {
		/// <summary>
		/// Reads and writes the Java long field cCtx directly, with no check on the value set.
		/// </summary>
		[global::Android.Runtime.Register ("cCtx")]
		public long CCtx {
			get {
				return _members.InstanceFields.GetInt64Value ("cCtx.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("cCtx.J", this, value);
			}
		}

		/// <summary>
		/// Per-type table of the JNI class reference and the cached method and field IDs behind
		/// every member here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/CipherAlgInfo", typeof (CipherAlgInfo));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; used by GetInstance and the n_ callbacks when a Java
		/// object has no managed peer yet.
		/// </summary>
		protected CipherAlgInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CipherAlgInfo']/constructor[@name='CipherAlgInfo' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CipherAlgInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An existing handle means Java already created the object, so no new one is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CipherAlgInfo']/constructor[@name='CipherAlgInfo' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.AlgId'] and parameter[2][@type='byte[]']]"
		[Register (".ctor", "(Lcom/galvivo/crypto/foundation/AlgId;[B)V", "")]
		public unsafe CipherAlgInfo (global::Com.Galvivo.Crypto.Foundation.AlgId? algId, byte[]? nonce) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same skip rule as the empty constructor, checked before the nonce is copied so no
			// Java array is made needlessly.
			if (Handle != IntPtr.Zero)
				return;

			// The nonce is copied into a new Java array; a null nonce gives a null reference and
			// is passed to Java as null.
			var native_nonce = JNIEnv.NewArray (nonce);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null algId goes to Java as null, otherwise its handle is passed; the argument
				// order must match the (AlgId;[B) descriptor.
				__args [0] = new JniArgumentValue (algId == null ? IntPtr.Zero : ((global::Java.Lang.Object) algId).Handle);
				__args [1] = new JniArgumentValue (native_nonce);
				// The same descriptor string goes to both creation steps, so both resolve the same
				// Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/crypto/foundation/AlgId;[B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/crypto/foundation/AlgId;[B)V", this, __args);
			} finally {
				// Copies the Java nonce back, so any change the Java constructor made shows in the
				// caller's array, then frees the local reference; this runs even if construction
				// throws.
				if (nonce != null) {
					JNIEnv.CopyArray (native_nonce, nonce);
					JNIEnv.DeleteLocalRef (native_nonce);
				}

				// Keeps algId and nonce alive until the Java constructor, which received their
				// handles, has returned.
				GC.KeepAlive (algId);
				GC.KeepAlive (nonce);
			}
		}

		static Delegate? cb_algId;
		#pragma warning disable 0169
		static Delegate GetAlgIdHandler ()
		{
			if (cb_algId == null)
				cb_algId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AlgId);
			return cb_algId;
		}

		/// <summary>
		/// Returns the managed AlgId as a new local JNI reference, or zero for null, to the Java
		/// caller.
		/// </summary>
		static IntPtr n_AlgId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.CipherAlgInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AlgId ());
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CipherAlgInfo']/method[@name='algId' and count(parameter)=0]"
		[Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId? AlgId ()
		{
			const string __id = "algId.()Lcom/galvivo/crypto/foundation/AlgId;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Reuses the registered managed peer of the returned AlgId or builds one; a null
				// Java result gives null.
				return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_close;
		#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.CipherAlgInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CipherAlgInfo']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// Calls Java close() only; the managed wrapper and its JNI reference stay until
			// Dispose or collection.
			const string __id = "close.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CipherAlgInfo']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/CipherAlgInfo;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.CipherAlgInfo? GetInstance (long cCtx)
		{
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/CipherAlgInfo;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cCtx);
				// Static getInstance(long) needs no instance; the result is wrapped through
				// GetObject, which reuses an existing peer, and null gives null.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.CipherAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_nonce;
		#pragma warning disable 0169
		static Delegate GetNonceHandler ()
		{
			if (cb_nonce == null)
				cb_nonce = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Nonce);
			return cb_nonce;
		}

		static IntPtr n_Nonce (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.CipherAlgInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the managed nonce into a new Java array for the Java caller; null becomes a
			// null reference.
			return JNIEnv.NewArray (__this.Nonce ());
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CipherAlgInfo']/method[@name='nonce' and count(parameter)=0]"
		[Register ("nonce", "()[B", "GetNonceHandler")]
		public virtual unsafe byte[] Nonce ()
		{
			const string __id = "nonce.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the Java result into a fresh managed byte[] and frees the local
				// reference, so changing the returned array does not change the Java array it was
				// read from.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

	}
}
