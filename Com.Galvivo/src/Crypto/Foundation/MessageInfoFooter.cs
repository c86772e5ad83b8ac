/*
 * Exposes a Java class to managed code for read-only queries about signers: whether signer
 * information is present, the signer digest bytes, the hash algorithm info and the list of signer
 * infos. As in the editor wrapper, each member forwards across JNI through _members by name and
 * signature, each n_ callback lets Java reach a managed override, and GetInstance builds an
 * instance from a long context value. Every query is a fresh Java call; nothing is cached on the
 * managed side.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Galvivo.Crypto.Foundation {
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/MessageInfoFooter", DoNotGenerateAcw=true)]
	public class MessageInfoFooter : global::Java.Lang.Object, global::Java.Lang.IAutoCloseable {
		/// <summary>
		/// Member table bound to the Java class by its JNI name; every lookup below uses a
		/// "name.signature" string that must match the Java declaration.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/MessageInfoFooter", typeof (MessageInfoFooter));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Security", "CA2006:UseSafeHandleToEncapsulateNativeResources", Justification = "Type is designed as a Java Call Wrapper")]
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic", Justification = "Instance required to construct correct subclass")]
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

		[Register ("cCtx")]
		public long CCtx {
			get { return _members.InstanceFields.GetInt64Value ("cCtx.J", this); }
			set { _members.InstanceFields.SetValue ("cCtx.J", this, value); }
		}

		/// <summary>
		/// Each read makes a fresh Java call to hasSignerInfos. The Register attribute sits on the
		/// getter because the Java side is a method, and GetHasSignerInfosHandler lets a managed
		/// override of this property answer Java's calls.
		/// </summary>
		public virtual unsafe bool HasSignerInfos {
			[Register ("hasSignerInfos", "()Z", "GetHasSignerInfosHandler")]
			get {
				const string __id = "hasSignerInfos.()Z";

				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		protected MessageInfoFooter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MessageInfoFooter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set by a derived constructor or the runtime means the Java object
			// exists, so none is created here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() lets a managed subclass be created as its own Java peer class; the
				// handle is stored before FinishCreateInstance completes the Java construction.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_hasSignerInfos;
#pragma warning disable 0169
		static Delegate GetHasSignerInfosHandler ()
		{
			if (cb_hasSignerInfos == null)
				cb_hasSignerInfos = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasSignerInfos);
			return cb_hasSignerInfos;
		}

		/// <summary>
		/// Java-to-managed entry for hasSignerInfos; reads the possibly overridden property and
		/// returns its bool to Java.
		/// </summary>
		static bool n_HasSignerInfos (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.MessageInfoFooter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasSignerInfos;
		}
#pragma warning restore 0169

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
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.MessageInfoFooter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
		}

		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/MessageInfoFooter;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.MessageInfoFooter GetInstance (long cCtx)
		{
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/MessageInfoFooter;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cCtx);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.MessageInfoFooter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_signerDigest;
#pragma warning disable 0169
		static Delegate GetSignerDigestHandler ()
		{
			if (cb_signerDigest == null)
				cb_signerDigest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_SignerDigest);
			return cb_signerDigest;
		}

		static IntPtr n_SignerDigest (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.MessageInfoFooter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.SignerDigest ());
		}
#pragma warning restore 0169

		[Register ("signerDigest", "()[B", "GetSignerDigestHandler")]
		public virtual unsafe byte[] SignerDigest ()
		{
			const string __id = "signerDigest.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_signerHashAlgInfo;
#pragma warning disable 0169
		static Delegate GetSignerHashAlgInfoHandler ()
		{
			if (cb_signerHashAlgInfo == null)
				cb_signerHashAlgInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_SignerHashAlgInfo);
			return cb_signerHashAlgInfo;
		}

		/// <summary>
		/// Converts the override's result to a local JNI reference that is handed back to Java.
		/// </summary>
		static IntPtr n_SignerHashAlgInfo (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.MessageInfoFooter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SignerHashAlgInfo ());
		}
#pragma warning restore 0169

		[Register ("signerHashAlgInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetSignerHashAlgInfoHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo SignerHashAlgInfo ()
		{
			const string __id = "signerHashAlgInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_signerInfos;
#pragma warning disable 0169
		static Delegate GetSignerInfosHandler ()
		{
			if (cb_signerInfos == null)
				cb_signerInfos = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_SignerInfos);
			return cb_signerInfos;
		}

		static IntPtr n_SignerInfos (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.MessageInfoFooter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SignerInfos ());
		}
#pragma warning restore 0169

		[Register ("signerInfos", "()Lcom/galvivo/crypto/foundation/SignerInfoList;", "GetSignerInfosHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.SignerInfoList SignerInfos ()
		{
			const string __id = "signerInfos.()Lcom/galvivo/crypto/foundation/SignerInfoList;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.SignerInfoList> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
