/*
 * Wraps a Java object of class com/galvivo/crypto/foundation/EccAlgInfo so managed code can create
 * one, read and write its cCtx long field, and call its algId, keyId, domainId and close methods
 * over JNI. Each managed call looks up the Java member in the shared static _members table by a
 * name-plus-signature string, then wraps any returned Java reference in a managed peer. Calls can
 * also come from Java. Each Get*Handler builds a cached delegate around an n_* method, which finds
 * the managed peer for the Java this pointer and calls the matching virtual method, so a managed
 * subclass override runs. Instances come from either public constructor, from GetInstance, or from
 * JNI activation through the protected handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/EccAlgInfo", DoNotGenerateAcw=true)]
	public partial class EccAlgInfo : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IAlgInfo {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccAlgInfo']/field[@name='cCtx']"
		[Register ("cCtx")]
		public long CCtx {
			// Reads the Java instance field cCtx, whose JNI type J is a 64-bit long. Each get
			// makes a fresh JNI read, so the value is never cached on the managed side.
			get {
				return _members.InstanceFields.GetInt64Value ("cCtx.J", this);
			}
			// Writes straight into the Java field. Other wrappers around the same Java object see
			// the new value at once.
			set {
				_members.InstanceFields.SetValue ("cCtx.J", this, value);
			}
		}

		// This empty constructor is needed for JNI Activation
		protected EccAlgInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// JNI class reference for the Java EccAlgInfo type, taken from _members. ThresholdClass
		/// returns the same handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Holds the delegate after its first creation, so later requests for the algId handler
		/// reuse one wrapper around n_AlgId.
		/// </summary>
		static Delegate cb_algId;
		#pragma warning disable 0169
		static Delegate GetAlgIdHandler ()
		{
			// The Register attribute on AlgId names this method. The runtime calls it to get the
			// delegate when it connects Java's algId to managed code.
			if (cb_algId == null)
				cb_algId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AlgId);
			return cb_algId;
		}

		static IntPtr n_AlgId (IntPtr jnienv, IntPtr native__this)
		{
			// native__this is borrowed from the JNI caller, hence DoNotTransfer. The managed
			// result goes back to Java as a new local JNI reference.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.EccAlgInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).AlgId ());
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccAlgInfo']/method[@name='algId' and count(parameter)=0]"
		[Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId AlgId ()
		{
			// The id pairs the Java method name with its JNI signature: no arguments, returning an
			// AlgId object.
			const string __id = "algId.()Lcom/galvivo/crypto/foundation/AlgId;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef hands the local reference from the call to the new wrapper, which
			// takes over releasing it. A null Java result gives null here.
			return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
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
			// Routes a close call made on the Java side to the managed virtual Close, so a
			// subclass override also runs for Java callers.
			Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.EccAlgInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Close ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccAlgInfo']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			// Close takes no arguments, so null is passed in place of an argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_domainId;
		#pragma warning disable 0169
		static Delegate GetDomainIdHandler ()
		{
			if (cb_domainId == null)
				cb_domainId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_DomainId);
			return cb_domainId;
		}

		static IntPtr n_DomainId (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.EccAlgInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).DomainId ());
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccAlgInfo']/method[@name='domainId' and count(parameter)=0]"
		[Register ("domainId", "()Lcom/galvivo/crypto/foundation/OidId;", "GetDomainIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.OidId DomainId ()
		{
			// Same pattern as AlgId, but the Java method returns an OidId object, which is wrapped
			// as one.
			const string __id = "domainId.()Lcom/galvivo/crypto/foundation/OidId;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.OidId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccAlgInfo']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/EccAlgInfo;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.EccAlgInfo GetInstance (long cCtx)
		{
			// Static Java factory taking one long. The value travels in a one-slot stack-allocated
			// argument array, and the returned Java object is wrapped, or null if Java returns
			// null.
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/EccAlgInfo;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (cCtx);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.EccAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_keyId;
		#pragma warning disable 0169
		static Delegate GetKeyIdHandler ()
		{
			if (cb_keyId == null)
				cb_keyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_KeyId);
			return cb_keyId;
		}

		static IntPtr n_KeyId (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.EccAlgInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).KeyId ());
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccAlgInfo']/method[@name='keyId' and count(parameter)=0]"
		[Register ("keyId", "()Lcom/galvivo/crypto/foundation/OidId;", "GetKeyIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.OidId KeyId ()
		{
			const string __id = "keyId.()Lcom/galvivo/crypto/foundation/OidId;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.OidId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccAlgInfo']/constructor[@name='EccAlgInfo' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe EccAlgInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java peer already exists, for example when JNI
			// activation built this object from the Java side. In that case no second Java
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance and FinishCreateInstance together create the Java object through
			// the ()V constructor. GetType() passes the runtime type, so a managed subclass gets
			// its own Java class. SetHandle binds the new reference to this wrapper between the
			// two steps.
			try {
				var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccAlgInfo']/constructor[@name='EccAlgInfo' and count(parameter)=3 and parameter[1][@type='com.galvivo.crypto.foundation.AlgId'] and parameter[2][@type='com.galvivo.crypto.foundation.OidId'] and parameter[3][@type='com.galvivo.crypto.foundation.OidId']]"
		[Register (".ctor", "(Lcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/OidId;Lcom/galvivo/crypto/foundation/OidId;)V", "")]
		public unsafe EccAlgInfo (global::Com.Galvivo.Crypto.Foundation.AlgId algId, global::Com.Galvivo.Crypto.Foundation.OidId keyId, global::Com.Galvivo.Crypto.Foundation.OidId domainId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the peer already exists, as in the parameterless constructor.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Each argument is passed as its Java handle. A null managed argument becomes a
				// null Java reference, so any check for null is left to the Java constructor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (algId == null ? IntPtr.Zero : ((global::Java.Lang.Object) algId).Handle);
				__args [1] = new JniArgumentValue (keyId == null ? IntPtr.Zero : ((global::Java.Lang.Object) keyId).Handle);
				__args [2] = new JniArgumentValue (domainId == null ? IntPtr.Zero : ((global::Java.Lang.Object) domainId).Handle);
				var __id = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/OidId;Lcom/galvivo/crypto/foundation/OidId;)V", GetType (), __args);
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/OidId;Lcom/galvivo/crypto/foundation/OidId;)V", this, __args);
			} finally {
				// Only the raw handles were copied into __args. These calls keep the three
				// argument wrappers reachable until the JNI calls above finish, so none can be
				// collected and free its Java object mid-call.
				global::System.GC.KeepAlive (algId);
				global::System.GC.KeepAlive (keyId);
				global::System.GC.KeepAlive (domainId);
			}
		}

		/// <summary>
		/// One member table per class, keyed by the Java class name. Every field, method and
		/// constructor lookup in this class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/EccAlgInfo", typeof (EccAlgInfo));
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle that Java.Lang.Object pairs with this binding type when
		/// dispatching calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The managed type bound by _members, which is EccAlgInfo itself rather than any
			// subclass.
			get { return _members.ManagedPeerType; }
		}
	}
}
