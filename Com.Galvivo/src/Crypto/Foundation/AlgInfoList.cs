/*
 * Gives managed code access to a Java com/galvivo/crypto/foundation/AlgInfoList and to the AlgInfo
 * entries it holds. A list is made by the parameterless constructor or obtained from the static
 * Wrap with a long value. After that, GetByObjId and GetById each make a fresh Java call and wrap
 * the AlgInfo it returns. As in AlgInfo, all field and method access goes through the static
 * _members table, keyed by name.signature strings.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgInfoList']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/AlgInfoList", DoNotGenerateAcw=true)]
	public partial class AlgInfoList : global::Java.Lang.Object, global::Java.Lang.IAutoCloseable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgInfoList']/field[@name='cImpl']"
		[Register ("cImpl")]
		public long CImpl {
			// Read from the Java long field cImpl on each access. There is no managed copy that
			// could go stale.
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

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Lets the base Java.Lang.Object resolve members against this class's own table.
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
		protected AlgInfoList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgInfoList']/method[@name='AlgInfoList' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AlgInfoList ()
			: base (
				IntPtr.Zero,
				JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this wrapper, so none
			// is created here.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// The ()V signature picks the Java constructor that has no parameters. No argument
				// buffer is built, and null is passed to both the start and the finish step.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", (this).GetType (), null);
				// Takes over the local reference returned by the start step. FinishCreateInstance
				// relies on this handle being set first.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgInfoList']/method[@name='getByObjId']"
		[Register ("getByObjId", "(I)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetGetByObjId_IHandler")]
		public unsafe global::Com.Galvivo.Crypto.Foundation.AlgInfo GetByObjId (int objId)
		{
			// objId goes to Java getByObjId as an int; for example, 7 is sent as 7. The search
			// happens in Java, and a null result becomes a null AlgInfo.
			const string __id = "getByObjId.(I)Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (objId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgInfoList']/method[@name='getById']"
		[Register ("getById", "(Lcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetGetById_Lcom_galvivo_crypto_foundation_AlgId_Handler")]
		public unsafe global::Com.Galvivo.Crypto.Foundation.AlgInfo GetById (global::Com.Galvivo.Crypto.Foundation.AlgId id)
		{
			const string __id = "getById.(Lcom/galvivo/crypto/foundation/AlgId;)Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null id is sent as IntPtr.Zero, so Java sees null. Otherwise the AlgId's own
				// handle is passed.
				__args [0] = new JniArgumentValue (id == null ? IntPtr.Zero : id.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps id alive until getById returns, because only its raw handle crossed into
				// Java.
				GC.KeepAlive (id);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgInfoList']/method[@name='close']"
		[Register ("close", "()V", "GetCloseHandler")]
		public unsafe void Close ()
		{
			const string __id = "close.()V";
			// Invokes the Java close only. Nothing on the managed side is released here.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='AlgInfoList']/method[@name='wrap' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("wrap", "(J)Lcom/galvivo/crypto/foundation/AlgInfoList;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.AlgInfoList Wrap (long cImpl)
		{
			const string __id = "wrap.(J)Lcom/galvivo/crypto/foundation/AlgInfoList;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The long is handed unchanged to the static Java wrap(J). The result is wrapped
				// with TransferLocalRef, which gives null if Java returns null.
				__args [0] = new JniArgumentValue (cImpl);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgInfoList> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// One table per type, binding the JNI class name to typeof(AlgInfoList). Every id string
		/// above is looked up through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/AlgInfoList", typeof (AlgInfoList));
	}
}
