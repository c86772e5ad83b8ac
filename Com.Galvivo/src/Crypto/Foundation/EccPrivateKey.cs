/*
 * Wraps the Java class com/galvivo/crypto/foundation/EccPrivateKey for managed code, exposed
 * through the IKey and IPrivateKey interfaces. Each public member forwards over JNI to the Java
 * member of the same name, looked up in the static _members table by a name-and-signature string,
 * and any object result is wrapped in a managed peer. AlgInfo and ExtractPublicKey are typed as
 * interfaces, so callers see their results only as IAlgInfo and IPublicKey. Each overridable
 * member has a Get*Handler that caches a delegate around an n_* method. Java calls take that path
 * back into the managed virtual member, so subclasses can override behaviour seen by Java code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/EccPrivateKey", DoNotGenerateAcw=true)]
	public partial class EccPrivateKey : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IKey, global::Com.Galvivo.Crypto.Foundation.IPrivateKey {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccPrivateKey']/field[@name='cCtx']"
		[Register ("cCtx")]
		public long CCtx {
			// Reads the Java long field cCtx on each access. No managed copy is kept.
			get {
				return _members.InstanceFields.GetInt64Value ("cCtx.J", this);
			}
			// Stores into the same Java field that GetInstance takes as its argument name. No
			// managed copy is kept.
			set {
				_members.InstanceFields.SetValue ("cCtx.J", this, value);
			}
		}

		// This empty constructor is needed for JNI Activation
		protected EccPrivateKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Class reference for the Java EccPrivateKey type. It is the same value as ThresholdClass.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccPrivateKey']/constructor[@name='EccPrivateKey' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe EccPrivateKey () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means activation from Java created this object, so the
			// constructor must not allocate another Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// The three steps allocate the Java object for GetType(), attach it to this wrapper,
			// and run the Java ()V constructor. A managed subclass therefore gets its own Java
			// class.
			try {
				var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Created at most once on first request, then reused for every registration of isValid.
		/// </summary>
		static Delegate cb_isValid;
#pragma warning disable 0169
		static Delegate GetIsValidHandler ()
		{
			if (cb_isValid == null)
				cb_isValid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsValid);
			return cb_isValid;
		}

		/// <summary>
		/// Java's isValid call lands here and reads the managed IsValid property, so an override of
		/// that getter answers callers on the Java side.
		/// </summary>
		static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.EccPrivateKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsValid;
		}
#pragma warning restore 0169

		/// <summary>
		/// A property over the Java isValid()Z method. Every read makes a new JNI call, so the
		/// answer reflects the Java object's state at that moment.
		/// </summary>
		public virtual unsafe bool IsValid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccPrivateKey']/method[@name='isValid' and count(parameter)=0]"
			[Register ("isValid", "()Z", "GetIsValidHandler")]
			get {
				const string __id = "isValid.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_algId;
#pragma warning disable 0169
		static Delegate GetAlgIdHandler ()
		{
			if (cb_algId == null)
				cb_algId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AlgId);
			return cb_algId;
		}

		/// <summary>
		/// The Java this pointer is looked up without taking ownership. The AlgId result is
		/// returned to Java as a fresh local reference.
		/// </summary>
		static IntPtr n_AlgId (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.EccPrivateKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).AlgId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccPrivateKey']/method[@name='algId' and count(parameter)=0]"
		[Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId AlgId ()
		{
			// The signature string must match the Java method exactly, since it is the lookup key
			// for the JNI method id.
			const string __id = "algId.()Lcom/galvivo/crypto/foundation/AlgId;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_algInfo;
#pragma warning disable 0169
		static Delegate GetAlgInfoHandler ()
		{
			if (cb_algInfo == null)
				cb_algInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AlgInfo);
			return cb_algInfo;
		}

		static IntPtr n_AlgInfo (IntPtr jnienv, IntPtr native__this)
		{
			// Returns whatever IAlgInfo the managed AlgInfo produces, converted to a local
			// reference for Java.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.EccPrivateKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).AlgInfo ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccPrivateKey']/method[@name='algInfo' and count(parameter)=0]"
		[Register ("algInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetAlgInfoHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo AlgInfo ()
		{
			// The Java signature returns the AlgInfo type, so the result is wrapped as the
			// IAlgInfo interface rather than as EccAlgInfo.
			const string __id = "algInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_bitlen;
#pragma warning disable 0169
		static Delegate GetBitlenHandler ()
		{
			if (cb_bitlen == null)
				cb_bitlen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Bitlen);
			return cb_bitlen;
		}

		static int n_Bitlen (IntPtr jnienv, IntPtr native__this)
		{
			// Passes the managed Bitlen result to Java as a plain int. No reference conversion is
			// needed for a primitive.
			return Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.EccPrivateKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Bitlen ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccPrivateKey']/method[@name='bitlen' and count(parameter)=0]"
		[Register ("bitlen", "()I", "GetBitlenHandler")]
		public virtual unsafe int Bitlen ()
		{
			const string __id = "bitlen.()I";
			// The Java int comes back unchanged. Any range or meaning is defined by the Java
			// implementation.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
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
			// A Java call to close reaches the managed Close here, so an overriding subclass sees
			// it.
			Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.EccPrivateKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccPrivateKey']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			// No arguments, so null stands in for the argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_extractPublicKey;
#pragma warning disable 0169
		static Delegate GetExtractPublicKeyHandler ()
		{
			if (cb_extractPublicKey == null)
				cb_extractPublicKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ExtractPublicKey);
			return cb_extractPublicKey;
		}

		static IntPtr n_ExtractPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			// The IPublicKey returned by the managed method is converted to a new local reference
			// for the Java caller.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.EccPrivateKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ExtractPublicKey ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccPrivateKey']/method[@name='extractPublicKey' and count(parameter)=0]"
		[Register ("extractPublicKey", "()Lcom/galvivo/crypto/foundation/PublicKey;", "GetExtractPublicKeyHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey ExtractPublicKey ()
		{
			// The Java method is declared to return PublicKey, so the result is wrapped as
			// IPublicKey. A null Java result gives null.
			const string __id = "extractPublicKey.()Lcom/galvivo/crypto/foundation/PublicKey;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccPrivateKey']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/EccPrivateKey;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.EccPrivateKey GetInstance (long cCtx)
		{
			// Static factory: the long cCtx is packed into a one-slot stack array. The Java object
			// returned is wrapped as an EccPrivateKey, with a null result giving null.
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/EccPrivateKey;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (cCtx);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.EccPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_len;
#pragma warning disable 0169
		static Delegate GetLenHandler ()
		{
			if (cb_len == null)
				cb_len = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Len);
			return cb_len;
		}

		static int n_Len (IntPtr jnienv, IntPtr native__this)
		{
			// Routes Java's len call to the managed virtual Len.
			return Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.EccPrivateKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Len ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccPrivateKey']/method[@name='len' and count(parameter)=0]"
		[Register ("len", "()I", "GetLenHandler")]
		public virtual unsafe int Len ()
		{
			const string __id = "len.()I";
			// Separate from Bitlen: the two calls map to two different Java methods, len and
			// bitlen.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		/// <summary>
		/// Shared lookup table for every JNI member this class uses, keyed by the Java class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/EccPrivateKey", typeof (EccPrivateKey));
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Java class handle that Java.Lang.Object pairs with this binding type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The managed type registered in _members, which is EccPrivateKey itself.
			get { return _members.ManagedPeerType; }
		}
	}
}
