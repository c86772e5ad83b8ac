/*
 * Lets managed code drive a Java object implementing IKey and IPublicKey, and lets Java calls on
 * that object reach managed overrides. Each public member forwards one call, named by Java method
 * name and JNI signature, through the static _members table to the Java instance behind this
 * wrapper's handle. Any returned local reference is turned into a managed wrapper that takes
 * ownership of it. The reverse path runs through the static n_ methods: Java binds them via the
 * handler getters named in the Register attributes, and they look up the managed peer for the
 * incoming handle and call the virtual member. No argument or result is checked on the managed
 * side.
 */
using System;
using Android.Runtime;
using Com.Galvivo.Crypto.Foundation;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundPublicKey']"
    [global::Android.Runtime.Register("com/galvivo/crypto/foundation/CompoundPublicKey", DoNotGenerateAcw=true)]
    public class CompoundPublicKey : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IKey, global::Com.Galvivo.Crypto.Foundation.IPublicKey {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundPublicKey']/field[@name='cCtx']"
		[Register ("cCtx")]
		public long CCtx {
			// Reads the Java instance field cCtx by its JNI type code J (a 64-bit long) on every
			// access; the managed side keeps no copy, so a change made in Java is seen at once.
			get {
				return _members.InstanceFields.GetInt64Value ("cCtx.J", this);
			}
			// Writes the value straight into the Java field with no range check, so any long, zero
			// and negatives included, is stored as given.
			set {
				_members.InstanceFields.SetValue ("cCtx.J", this, value);
			}
		}

		/// <summary>
		/// JNI handle of the Java class, taken from _members so every instance shares the one class
		/// reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object the member table for this class, so its own JNI lookups
		/// resolve against the same Java class as the calls below.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType below, names the Java class and managed type this wrapper
		/// binds; both are read from _members so they always agree.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object without running any Java constructor; transfer says
		/// whether this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected CompoundPublicKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundPublicKey']/constructor[@name='CompoundPublicKey' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CompoundPublicKey () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			// A nonzero handle means a Java object is already bound to this wrapper, so creating a
			// second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o;
			// Allocates for the runtime type from GetType(), so a managed subclass gets its own
			// registered Java class; the handle is bound before FinishCreateInstance runs the Java
			// ()V constructor, so any callback made during construction finds this peer.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Caches the callback delegate, created lazily on first request and reused afterwards.
		/// </summary>
		static Delegate cb_isValid;
#pragma warning disable 0169
		/// <summary>
		/// Handed to the runtime when it binds Java's isValid to managed code; the method name
		/// matches the one in the Register attribute on IsValid.
		/// </summary>
		static Delegate GetIsValidHandler ()
		{
			if (cb_isValid == null)
				cb_isValid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsValid);
			return cb_isValid;
		}

		/// <summary>
		/// Entry point from Java: wraps the incoming handle without taking ownership, since the
		/// reference belongs to the JNI call, and reads the virtual IsValid so a managed override
		/// answers.
		/// </summary>
		static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsValid;
		}
#pragma warning restore 0169

		static Delegate cb_algId;
#pragma warning disable 0169
		static Delegate GetAlgIdHandler ()
		{
			if (cb_algId == null)
				cb_algId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AlgId);
			return cb_algId;
		}

		/// <summary>
		/// Same pattern for object results: ToLocalJniHandle makes a new local reference that Java
		/// receives as the result.
		/// </summary>
		static IntPtr n_AlgId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AlgId ());
		}
#pragma warning restore 0169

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
			global::Com.Galvivo.Crypto.Foundation.CompoundPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AlgInfo ());
		}
#pragma warning restore 0169

		static Delegate cb_bitlen;
#pragma warning disable 0169
		static Delegate GetBitlenHandler ()
		{
			if (cb_bitlen == null)
				cb_bitlen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Bitlen);
			return cb_bitlen;
		}

		/// <summary>
		/// An int result needs no conversion and is returned as is.
		/// </summary>
		static int n_Bitlen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Bitlen ();
		}
#pragma warning restore 0169

		static Delegate cb_cipherKey;
#pragma warning disable 0169
		static Delegate GetCipherKeyHandler ()
		{
			if (cb_cipherKey == null)
				cb_cipherKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CipherKey);
			return cb_cipherKey;
		}

		/// <summary>
		/// Turns the key from the virtual CipherKey into a local reference for Java.
		/// </summary>
		static IntPtr n_CipherKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CipherKey ());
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

		/// <summary>
		/// Forwards a Java close call to the virtual Close, so a managed override runs.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundPublicKey']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/CompoundPublicKey;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.CompoundPublicKey GetInstance (long cCtx)
		{
			// Looks up the static Java getInstance(long); the key is the method name joined with
			// its JNI signature, as in every call below.
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/CompoundPublicKey;";
			// One stack slot holds the single long argument and lives only for this call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (cCtx);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// TransferLocalRef lets the wrapper take over the returned local reference, so the
			// caller does not release it.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback for len, built the same lazy way as the others.
		/// </summary>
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
			global::Com.Galvivo.Crypto.Foundation.CompoundPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Len ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback for signerKey, built the same lazy way as the others.
		/// </summary>
		static Delegate cb_signerKey;
#pragma warning disable 0169
		static Delegate GetSignerKeyHandler ()
		{
			if (cb_signerKey == null)
				cb_signerKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_SignerKey);
			return cb_signerKey;
		}

		static IntPtr n_SignerKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.CompoundPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.CompoundPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SignerKey ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundPublicKey']/method[@name='isValid' and count(parameter)=0]"
		public virtual unsafe bool IsValid {
			// The Java isValid method is exposed as a read-only property; its Register attribute
			// sits on the getter.
			[Register ("isValid", "()Z", "GetIsValidHandler")]
			get {
				const string __id = "isValid.()Z";
				try {
					// A virtual JNI call, so a Java subclass overriding isValid is what runs.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundPublicKey']/method[@name='algId' and count(parameter)=0]"
		[Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId AlgId ()
		{
			const string __id = "algId.()Lcom/galvivo/crypto/foundation/AlgId;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned reference as AlgId and takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundPublicKey']/method[@name='algInfo' and count(parameter)=0]"
		[Register ("algInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetAlgInfoHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo AlgInfo ()
		{
			const string __id = "algInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java signature names the AlgInfo class, but the result is wrapped as the
				// IAlgInfo interface.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundPublicKey']/method[@name='bitlen' and count(parameter)=0]"
		[Register ("bitlen", "()I", "GetBitlenHandler")]
		public virtual unsafe int Bitlen ()
		{
			const string __id = "bitlen.()I";
			try {
				// The Java int comes back unchanged; no range is checked.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundPublicKey']/method[@name='cipherKey' and count(parameter)=0]"
		[Register ("cipherKey", "()Lcom/galvivo/crypto/foundation/PublicKey;", "GetCipherKeyHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey CipherKey ()
		{
			const string __id = "cipherKey.()Lcom/galvivo/crypto/foundation/PublicKey;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wrapped as IPublicKey, the same interface this class implements.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundPublicKey']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			try {
				// Only the Java close runs; the managed wrapper is not disposed, so its handle
				// stays bound after this call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundPublicKey']/method[@name='len' and count(parameter)=0]"
		[Register ("len", "()I", "GetLenHandler")]
		public virtual unsafe int Len ()
		{
			const string __id = "len.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='CompoundPublicKey']/method[@name='signerKey' and count(parameter)=0]"
		[Register ("signerKey", "()Lcom/galvivo/crypto/foundation/PublicKey;", "GetSignerKeyHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey SignerKey ()
		{
			const string __id = "signerKey.()Lcom/galvivo/crypto/foundation/PublicKey;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same as CipherKey but calls the Java signerKey method.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Member table for the Java class com/galvivo/crypto/foundation/CompoundPublicKey and this
		/// managed type; it resolves each name-and-signature key used above, and being static it is
		/// set up once when the type is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/CompoundPublicKey", typeof (CompoundPublicKey));
	}
}
