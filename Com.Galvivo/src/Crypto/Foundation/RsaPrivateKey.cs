/*
 * Exposes a Java RSA private key object to C# through JNI: every public member forwards to the
 * Java method or field of the same name, looked up by encoded name and signature in the shared
 * static _members table. A wrapper comes from one of three places: the public constructor, which
 * creates a new Java object; GetInstance, which asks Java for one built from a long cCtx value; or
 * the protected constructor, when the runtime wraps a reference that already exists. Each
 * overridable method is paired with a cached delegate and a static n_ callback, so Java can reach
 * a managed override as well as being called from C#.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	/// <summary>
	/// <para>Class for holding RSA private key.</para>
	/// </summary>
	/// <java-name>com/galvivo/crypto/foundation/RsaPrivateKey</java-name>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/RsaPrivateKey", DoNotGenerateAcw=true)]
	public class RsaPrivateKey : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IKey, global::Com.Galvivo.Crypto.Foundation.IPrivateKey, global::Java.Lang.IAutoCloseable {

		/// <summary>
		/// One table per class, keyed by the Java class name and the managed type. Every field
		/// access, method call and constructor below resolves its member here by name plus JNI
		/// signature, so those strings must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/RsaPrivateKey", typeof (RsaPrivateKey));

		/// <summary>
		/// Raw handle of the Java class reference that _members holds, for internal callers.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// which managed type this wrapper binds. The base uses them when dispatching calls on
		/// instances of managed subclasses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <java-name>
		/// cCtx
		/// </java-name>
		[Register ("cCtx")]
		public long CCtx {
			// Each get and set goes straight to the Java long field cCtx (signature J). Nothing is
			// cached on the managed side, so a write is visible to Java immediately.
			get { return _members.InstanceFields.GetInt64Value ("cCtx.J", this); }
			set { _members.InstanceFields.SetValue ("cCtx.J", this, value); }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer states whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected RsaPrivateKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe RsaPrivateKey () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer was already attached during base construction,
			// so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// The Java object is created in two steps around SetHandle, which takes ownership of
			// the returned local reference. This order gives the wrapper its handle before
			// FinishCreateInstance completes construction.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
		/// <summary>
		/// Each cached delegate is built on the first request and reused afterwards. The handler
		/// name in a Register attribute is how the runtime finds the delegate when it binds a Java
		/// method to a managed override.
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
		/// Entry point from Java: looks up the managed wrapper for native__this without taking
		/// ownership of that reference, then reads the virtual IsValid so that a subclass override
		/// answers.
		/// </summary>
		static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.RsaPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RsaPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsValid;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsValid {
			[Register ("isValid", "()Z", "GetIsValidHandler")]
			get {
				const string __id = "isValid.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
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

		static IntPtr n_AlgId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.RsaPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RsaPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a new local JNI reference, which is what Java
			// receives.
			return JNIEnv.ToLocalJniHandle (__this.AlgId ());
		}
#pragma warning restore 0169

		[Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId AlgId ()
		{
			const string __id = "algId.()Lcom/galvivo/crypto/foundation/AlgId;";
			try {
				// GetObject with TransferLocalRef adopts the local reference returned by algId(),
				// so the caller gets a wrapper that owns it and no stray local reference is left.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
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
			global::Com.Galvivo.Crypto.Foundation.RsaPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RsaPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AlgInfo ());
		}
#pragma warning restore 0169

		[Register ("algInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetAlgInfoHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo AlgInfo ()
		{
			const string __id = "algInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				// The Java signature returns an AlgInfo object while the managed type is the
				// IAlgInfo interface; GetObject<IAlgInfo> supplies a wrapper that satisfies the
				// interface.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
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
			global::Com.Galvivo.Crypto.Foundation.RsaPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RsaPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Bitlen ();
		}
#pragma warning restore 0169

		[Register ("bitlen", "()I", "GetBitlenHandler")]
		public virtual unsafe int Bitlen ()
		{
			const string __id = "bitlen.()I";
			try {
				// Passes back the Java bitlen() result unchanged; here it is a separate Java call,
				// not derived from Len.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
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
			global::Com.Galvivo.Crypto.Foundation.RsaPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RsaPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			try {
				// Forwards only to Java close(). The managed wrapper and its JNI handle are not
				// released by this call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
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
			global::Com.Galvivo.Crypto.Foundation.RsaPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RsaPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ExtractPublicKey ());
		}
#pragma warning restore 0169

		/// <java-name>
		/// extractPublicKey
		/// </java-name>
		[Register ("extractPublicKey", "()Lcom/galvivo/crypto/foundation/PublicKey;", "GetExtractPublicKeyHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey ExtractPublicKey ()
		{
			const string __id = "extractPublicKey.()Lcom/galvivo/crypto/foundation/PublicKey;";
			try {
				// Wraps whatever object Java extractPublicKey() returns as an IPublicKey; the
				// wrapper takes ownership of the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <java-name>
		/// getInstance
		/// </java-name>
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/RsaPrivateKey;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.RsaPrivateKey GetInstance (long cCtx)
		{
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/RsaPrivateKey;";
			try {
				// A single stack slot carries the long cCtx to the static Java getInstance(long).
				// The empty handler name in the attribute means there is no Java-to-managed
				// callback for this static method.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cCtx);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The new RsaPrivateKey wrapper adopts the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RsaPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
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
			global::Com.Galvivo.Crypto.Foundation.RsaPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RsaPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Len ();
		}
#pragma warning restore 0169

		[Register ("len", "()I", "GetLenHandler")]
		public virtual unsafe int Len ()
		{
			const string __id = "len.()I";
			try {
				// The int from Java len() is returned as is, with no range check on the managed
				// side.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			} finally {
			}
		}

	}
}
