/*
 * Wraps a Java com/galvivo/crypto/foundation/AlgInfo object for managed code. No member keeps data
 * of its own; each one forwards to Java through JNI. Every lookup goes through the static _members
 * table, which ties the Java class name to this managed type, and each call names its Java target
 * by an id string of the form name.signature. An instance comes from one of two places: the
 * constructor, which passes another AlgInfo to the Java constructor, or the static Wrap, which
 * asks Java for an object built from a long value.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgInfo']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/AlgInfo", DoNotGenerateAcw=true)]
	public partial class AlgInfo : global::Java.Lang.Object, global::Java.Lang.IAutoCloseable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgInfo']/field[@name='cImpl']"
		[Register ("cImpl")]
		public long CImpl {
			// Every read goes to the Java instance field cImpl. The J in "cImpl.J" is the JNI code
			// for long, so the value is fetched as Int64 and nothing is cached here.
			get {
				const string __id = "cImpl.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "cImpl.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}
		static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this type's own member table, so lookups made by the
		/// base class use the AlgInfo class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Obsolete ("This type has been deprecated. Please use JniPeerMembers instead.")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// This constructor should only be called by derived types. It is provided merely as a convenience to derived bindings, and is not used by the runtime.
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected AlgInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgInfo']/method[@name='AlgInfo' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.AlgInfo']]"
		[Register (".ctor", "(Lcom/galvivo/crypto/foundation/AlgInfo;)V", "")]
		public unsafe AlgInfo (AlgInfo info)
			: base (
				IntPtr.Zero,
				JniHandleOwnership.DoNotTransfer)
		{
			// If the runtime has already attached a Java object before this body runs, Handle is
			// non-zero. Returning here avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (info == null ? IntPtr.Zero : info.Handle);
				// Creation runs in three steps that must keep this order. The start step uses this
				// object's runtime type, SetHandle stores the returned local reference, and the
				// finish step needs that stored handle.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/crypto/foundation/AlgInfo;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/crypto/foundation/AlgInfo;)V", this, __args);
			} finally {
				// Keeps info reachable until the Java constructor returns, because only its raw
				// handle was passed to Java.
				global::System.GC.KeepAlive (info);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgInfo']/method[@name='getObjId']"
		[Register ("getObjId", "()I", "GetGetObjIdHandler")]
		public unsafe int ObjId {
			get {
				const string __id = "getObjId.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgInfo']/method[@name='getId']"
		[Register ("getId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetGetIdHandler")]
		public unsafe global::Com.Galvivo.Crypto.Foundation.AlgId Id {
			get {
				const string __id = "getId.()Lcom/galvivo/crypto/foundation/AlgId;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the returned local reference to the AlgId wrapper. A null
				// Java result yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgInfo']/method[@name='close']"
		[Register ("close", "()V", "GetCloseHandler")]
		public unsafe void Close ()
		{
			const string __id = "close.()V";
			// Only the Java close runs here. The managed wrapper keeps its handle until it is
			// disposed.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgInfo']/method[@name='wrap' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("wrap", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.AlgInfo Wrap (long cImpl)
		{
			const string __id = "wrap.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The long is passed through unchanged as the only argument of the static Java
				// wrap(J), so no instance is needed.
				__args [0] = new JniArgumentValue (cImpl);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Created once per type. Every field and method above resolves through it by its id
		/// string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/AlgInfo", typeof (AlgInfo));
	}
}
