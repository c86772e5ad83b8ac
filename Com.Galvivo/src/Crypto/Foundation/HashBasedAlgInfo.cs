/*
 * Wraps a Java algorithm-info object that implements IAlgInfo. Its AlgId method returns the
 * algorithm's identifier, and HashAlgInfo returns a nested IAlgInfo for the hash algorithm. As in
 * the other wrappers, the methods forward to Java through the shared _members table, and CCtx
 * reads and writes the Java cCtx field directly. Static n_ callbacks route Java calls to managed
 * overrides through delegates that are cached on first use.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='HashBasedAlgInfo']"
	[global::Android.Runtime.Register("com/galvivo/crypto/foundation/HashBasedAlgInfo", DoNotGenerateAcw=true)]
	public class HashBasedAlgInfo : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IAlgInfo {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='HashBasedAlgInfo']/field[@name='cCtx']"
		[Register ("cCtx")]
		public long CCtx {
			// Reads the Java long field cCtx; "cCtx.J" pairs the field name with its JNI type,
			// long.
			get {
					return _members.InstanceFields.GetInt64Value ("cCtx.J", this);
			}
			// Writes the value straight into the Java field.
			set {
					try {
						_members.InstanceFields.SetValue ("cCtx.J", this, value);
					} finally {
					}
			}
		}

		/// <summary>
		/// One table shared by all instances, through which every Java ID used in this class is
		/// resolved.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/HashBasedAlgInfo", typeof (HashBasedAlgInfo));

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
			// Paired with ThresholdType so the base class can tell this exact type from managed
			// subclasses.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether the wrapper
		/// owns or borrows that reference.
		/// </summary>
		protected HashBasedAlgInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_algId;
#pragma warning disable 0169
		static Delegate GetAlgIdHandler ()
		{
			if (cb_algId == null)
				cb_algId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AlgId);
			return cb_algId;
		}

		/// <summary>
		/// Entry point from Java. It borrows native__this, calls the possibly overridden AlgId and
		/// returns the result as a new local reference.
		/// </summary>
		static IntPtr n_AlgId (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HashBasedAlgInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AlgId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='HashBasedAlgInfo']/method[@name='algId' and count(parameter)=0]"
		[Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId AlgId ()
		{
			const string __id = "algId.()Lcom/galvivo/crypto/foundation/AlgId;";
			try {
				// The Java result is an object reference; TransferLocalRef gives it to the AlgId
				// wrapper that GetObject returns.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			// Runs the managed Close, which for this type forwards to Java close.
			global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HashBasedAlgInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='HashBasedAlgInfo']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='HashBasedAlgInfo']/constructor[@name='HashBasedAlgInfo' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe HashBasedAlgInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An instance created from Java already has a handle, so the method returns early
			// instead of creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() lets a managed subclass be created as its own registered Java
				// counterpart; SetHandle binds the object before the Java constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='HashBasedAlgInfo']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/HashBasedAlgInfo;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.HashBasedAlgInfo GetInstance (long cCtx)
		{
			// "(J)" means one long argument, passed through as given; the returned object's local
			// reference passes to the new wrapper.
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/HashBasedAlgInfo;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cCtx);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HashBasedAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_hashAlgInfo;
#pragma warning disable 0169
		static Delegate GetHashAlgInfoHandler ()
		{
			if (cb_hashAlgInfo == null)
				cb_hashAlgInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_HashAlgInfo);
			return cb_hashAlgInfo;
		}

		static IntPtr n_HashAlgInfo (IntPtr jnienv, IntPtr native__this)
		{
			// Same as n_AlgId, but it returns the nested IAlgInfo from HashAlgInfo.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HashBasedAlgInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HashAlgInfo ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='HashBasedAlgInfo']/method[@name='hashAlgInfo' and count(parameter)=0]"
		[Register ("hashAlgInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetHashAlgInfoHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo HashAlgInfo ()
		{
			const string __id = "hashAlgInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				// The Java return type is the interface AlgInfo, so the result comes back typed as
				// IAlgInfo; a caller that needs a concrete wrapper type must cast it.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
