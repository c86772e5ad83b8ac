/*
 * Makes a Java RSA public key object usable from C# by forwarding each member over JNI to its Java
 * counterpart, resolved by name and signature through the static _members table. Compared with the
 * private key wrapper, this one adds KeyExponent and has no ExtractPublicKey; otherwise the
 * members mirror each other. Instances come from the public constructor, from GetInstance with a
 * long cCtx value, or from the protected constructor when the runtime wraps an existing Java
 * reference. Overridable members each pair a lazily built delegate with a static n_ callback, so
 * Java calls reach managed overrides.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	/// <summary>
	/// <para>Class for holding RSA public key.</para>
	/// </summary>
	/// <java-name>com/galvivo/crypto/foundation/RsaPublicKey</java-name>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/RsaPublicKey", DoNotGenerateAcw=true)]
	public class RsaPublicKey : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IKey, global::Com.Galvivo.Crypto.Foundation.IPublicKey, global::Java.Lang.IAutoCloseable {

		/// <summary>
		/// Shared by every instance. The name strings passed to its InstanceMethods, StaticMethods
		/// and InstanceFields calls must match the Java class member for member.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/RsaPublicKey", typeof (RsaPublicKey));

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
			// Reads and writes the Java long field cCtx on every access, so the value always
			// reflects the Java object's current state.
			get { return _members.InstanceFields.GetInt64Value ("cCtx.J", this); }
			set { _members.InstanceFields.SetValue ("cCtx.J", this, value); }
		}

		/// <summary>
		/// Runtime path for wrapping an existing Java object; no new Java instance is created here.
		/// </summary>
		protected RsaPublicKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe RsaPublicKey () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java creation when base construction already attached a handle, which keeps
			// the wrapper at exactly one Java peer.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// The returned local reference becomes this wrapper's handle through SetHandle before
			// FinishCreateInstance is called, so construction completes on an object that already
			// has its peer.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
		/// <summary>
		/// Built on first request and then reused for the life of the process; the runtime reaches
		/// it by the handler name in the Register attribute.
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
		/// Callback from Java with an unowned reference to the Java object, which is why
		/// DoNotTransfer is used when recovering the wrapper.
		/// </summary>
		static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.RsaPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RsaPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsValid;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsValid {
			[Register ("isValid", "()Z", "GetIsValidHandler")]
			get {
				const string __id = "isValid.()Z";
				try {
					// No arguments are sent, so null is passed in place of an argument array.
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
			global::Com.Galvivo.Crypto.Foundation.RsaPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RsaPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AlgId ());
		}
#pragma warning restore 0169

		[Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId AlgId ()
		{
			const string __id = "algId.()Lcom/galvivo/crypto/foundation/AlgId;";
			try {
				// Takes ownership of the local reference from algId() and returns it as an AlgId
				// wrapper.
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
			global::Com.Galvivo.Crypto.Foundation.RsaPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RsaPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AlgInfo ());
		}
#pragma warning restore 0169

		[Register ("algInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetAlgInfoHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo AlgInfo ()
		{
			const string __id = "algInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				// Typed as the IAlgInfo interface even though the Java signature names the AlgInfo
				// class.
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
			global::Com.Galvivo.Crypto.Foundation.RsaPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RsaPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Bitlen ();
		}
#pragma warning restore 0169

		[Register ("bitlen", "()I", "GetBitlenHandler")]
		public virtual unsafe int Bitlen ()
		{
			const string __id = "bitlen.()I";
			try {
				// Returns Java bitlen() directly; it is a separate call from Len.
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
			global::Com.Galvivo.Crypto.Foundation.RsaPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RsaPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			try {
				// Only the Java close() runs; the managed wrapper still holds its handle
				// afterwards.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <java-name>
		/// getInstance
		/// </java-name>
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/RsaPublicKey;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.RsaPublicKey GetInstance (long cCtx)
		{
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/RsaPublicKey;";
			try {
				// One stack-allocated argument slot passes cCtx as a Java long to the static
				// getInstance(long).
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cCtx);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The resulting RsaPublicKey wrapper owns the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RsaPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the keyExponent callback, created the first time it is requested.
		/// </summary>
		static Delegate cb_keyExponent;
#pragma warning disable 0169
		static Delegate GetKeyExponentHandler ()
		{
			if (cb_keyExponent == null)
				cb_keyExponent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_KeyExponent);
			return cb_keyExponent;
		}

		/// <summary>
		/// Runs the virtual KeyExponent, so a managed override answers calls coming from Java.
		/// </summary>
		static int n_KeyExponent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.RsaPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RsaPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.KeyExponent ();
		}
#pragma warning restore 0169

		[Register ("keyExponent", "()I", "GetKeyExponentHandler")]
		public virtual unsafe int KeyExponent ()
		{
			const string __id = "keyExponent.()I";
			try {
				// Returns the int from Java keyExponent() as is; nothing here checks its value.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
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
			global::Com.Galvivo.Crypto.Foundation.RsaPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RsaPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Len ();
		}
#pragma warning restore 0169

		[Register ("len", "()I", "GetLenHandler")]
		public virtual unsafe int Len ()
		{
			const string __id = "len.()I";
			try {
				// Passes through the int from Java len() unchanged.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			} finally {
			}
		}

	}
}
