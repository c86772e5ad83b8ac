/*
 * Exposes the Java class com/galvivo/crypto/foundation/RawPrivateKey to C# through JNI. Each Java
 * method gets a managed member that finds the method in _members by name and JNI signature,
 * invokes it on the Java object behind Handle, and wraps any returned reference as a managed peer.
 * For each overridable method, a static n_ callback lets a Java call reach a managed override. Its
 * Get...Handler method builds the callback's delegate once and then caches it. The long field cCtx
 * and the static factory GetInstance both carry a long named cCtx between C# and Java. The
 * PublicKey property pairs getPublicKey with setPublicKey, while HasPublicKey and ExtractPublicKey
 * are separate Java calls.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPrivateKey']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/RawPrivateKey", DoNotGenerateAcw=true)]
	public class RawPrivateKey : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IKey, global::Com.Galvivo.Crypto.Foundation.IPrivateKey, global::Java.Lang.IAutoCloseable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPrivateKey']/field[@name='cCtx']"
		[Register ("cCtx")]
		public long CCtx {
			// Reads the Java instance field cCtx over JNI on every access. J in the key is the JNI
			// type code for long, so the Java field must stay a long for the lookup to succeed.
			get { return _members.InstanceFields.GetInt64Value ("cCtx.J", this); }
			// Writes the value into the Java field in place, with no check on the number.
			set { _members.InstanceFields.SetValue ("cCtx.J", this, value); }
		}

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the peer type held by _members. It is
		/// internal so other bindings in the assembly can use it.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives base-class code the shared _members table, so field and method lookups resolve
			// against this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, tells the runtime which Java class and managed type
			// this binding stands for. This lets it tell an instance of this exact class from one
			// of a managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. transfer says whether the
		/// new wrapper takes over javaReference. No Java constructor runs here.
		/// </summary>
		protected RawPrivateKey (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Cached delegate for the hasPublicKey callback; it stays null until
		/// GetHasPublicKeyHandler first runs.
		/// </summary>
		static Delegate cb_hasPublicKey;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on HasPublicKey. It builds the delegate once and returns
		/// the cached one on every later call.
		/// </summary>
		static Delegate GetHasPublicKeyHandler ()
		{
			if (cb_hasPublicKey == null)
				cb_hasPublicKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasPublicKey);
			return cb_hasPublicKey;
		}

		/// <summary>
		/// Runs when Java calls hasPublicKey on an object with a managed peer. native__this is
		/// resolved to the existing wrapper without taking ownership (DoNotTransfer), and the
		/// managed property is read, so a managed override answers instead of the Java code.
		/// </summary>
		static bool n_HasPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasPublicKey;
		}
#pragma warning restore 0169

		public virtual unsafe bool HasPublicKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPrivateKey']/method[@name='hasPublicKey' and count(parameter)=0]"
			[Register ("hasPublicKey", "()Z", "GetHasPublicKeyHandler")]
			get {
				// Lookup key for _members: the Java method name, a dot, then the JNI signature.
				// ()Z means no parameters and a boolean result.
				const string __id = "hasPublicKey.()Z";
				try {
					// The argument pointer is null because the Java method takes no parameters.
					// The call is virtual, so an override of hasPublicKey in a Java subclass
					// answers.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_isValid;
#pragma warning disable 0169
		static Delegate GetIsValidHandler ()
		{
			if (cb_isValid == null)
				cb_isValid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsValid);
			return cb_isValid;
		}

		static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsValid;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsValid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPrivateKey']/method[@name='isValid' and count(parameter)=0]"
			[Register ("isValid", "()Z", "GetIsValidHandler")]
			get {
				// Asks the Java object afresh on each read; no result is kept on the managed side.
				const string __id = "isValid.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getPublicKey;
#pragma warning disable 0169
		static Delegate GetGetPublicKeyHandler ()
		{
			if (cb_getPublicKey == null)
				cb_getPublicKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPublicKey);
			return cb_getPublicKey;
		}

		static IntPtr n_GetPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			// Turns the managed PublicKey result into a new local JNI handle, since Java expects a
			// reference back.
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PublicKey);
		}
#pragma warning restore 0169

		static Delegate cb_setPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
#pragma warning disable 0169
		static Delegate GetSetPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
		{
			if (cb_setPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ == null)
				cb_setPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_);
			return cb_setPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_;
		}

		static void n_SetPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rawPublicKey)
		{
			// Wraps both incoming handles without owning them, then goes through the PublicKey
			// setter so a managed override of setPublicKey sees the call.
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey rawPublicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_rawPublicKey, JniHandleOwnership.DoNotTransfer);
			__this.PublicKey = rawPublicKey;
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPublicKey PublicKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPrivateKey']/method[@name='getPublicKey' and count(parameter)=0]"
			[Register ("getPublicKey", "()Lcom/galvivo/crypto/foundation/RawPublicKey;", "GetGetPublicKeyHandler")]
			get {
				const string __id = "getPublicKey.()Lcom/galvivo/crypto/foundation/RawPublicKey;";
				try {
					// TransferLocalRef hands the local reference JNI returned to the RawPublicKey
					// wrapper, which then releases it.
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setPublicKey", "(Lcom/galvivo/crypto/foundation/RawPublicKey;)V", "GetSetPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
			set {
				const string __id = "setPublicKey.(Lcom/galvivo/crypto/foundation/RawPublicKey;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent to Java as a zero handle, which Java receives as null.
					// Any other value supplies its Java handle as the single argument.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the wrapper alive until the JNI call returns, so the garbage collector
					// cannot finalize it and release its handle while Java is still using it.
					global::System.GC.KeepAlive (value);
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
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed AlgId result to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.AlgId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPrivateKey']/method[@name='algId' and count(parameter)=0]"
		[Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId AlgId ()
		{
			const string __id = "algId.()Lcom/galvivo/crypto/foundation/AlgId;";
			try {
				// The signature means no parameters and an AlgId object result, which is wrapped
				// as the managed AlgId class.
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
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AlgInfo ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPrivateKey']/method[@name='algInfo' and count(parameter)=0]"
		[Register ("algInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetAlgInfoHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo AlgInfo ()
		{
			const string __id = "algInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				// Java declares the result as the class AlgInfo, but it is wrapped here as the
				// IAlgInfo interface.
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
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Bitlen ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPrivateKey']/method[@name='bitlen' and count(parameter)=0]"
		[Register ("bitlen", "()I", "GetBitlenHandler")]
		public virtual unsafe int Bitlen ()
		{
			const string __id = "bitlen.()I";
			try {
				// ()I: the int result from Java's bitlen() is passed through unchanged.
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
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Lets a Java call to close() reach a managed override of Close.
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPrivateKey']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			try {
				// Only invokes Java close(). The managed wrapper and its Handle are not disposed
				// here.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_data;
#pragma warning disable 0169
		static Delegate GetDataHandler ()
		{
			if (cb_data == null)
				cb_data = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Data);
			return cb_data;
		}

		static IntPtr n_Data (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewArray builds a Java byte array from the managed result and returns its
			// handle to the Java caller.
			return JNIEnv.NewArray (__this.Data ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPrivateKey']/method[@name='data' and count(parameter)=0]"
		[Register ("data", "()[B", "GetDataHandler")]
		public virtual unsafe byte[] Data ()
		{
			const string __id = "data.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the Java byte[] result ([B) to a managed byte[]. TransferLocalRef lets
				// the conversion release the local reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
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
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed ExtractPublicKey result to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.ExtractPublicKey ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPrivateKey']/method[@name='extractPublicKey' and count(parameter)=0]"
		[Register ("extractPublicKey", "()Lcom/galvivo/crypto/foundation/PublicKey;", "GetExtractPublicKeyHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey ExtractPublicKey ()
		{
			const string __id = "extractPublicKey.()Lcom/galvivo/crypto/foundation/PublicKey;";
			try {
				// Java declares the result as PublicKey, and it is wrapped here as IPublicKey.
				// This is a separate Java call from the PublicKey getter.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPrivateKey']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/RawPrivateKey;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.RawPrivateKey GetInstance (long cCtx)
		{
			// Static factory, so Register names no handler: a static method has no override for
			// Java to call back into. (J) takes one long.
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/RawPrivateKey;";
			try {
				// A single stack-allocated slot holds the long argument, passed through unchanged
				// for this call only.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cCtx);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned RawPrivateKey reference is wrapped with TransferLocalRef, so the
				// wrapper owns it and frees it later.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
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
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Len ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPrivateKey']/method[@name='len' and count(parameter)=0]"
		[Register ("len", "()I", "GetLenHandler")]
		public virtual unsafe int Len ()
		{
			const string __id = "len.()I";
			try {
				// ()I: the int result from Java's len() is passed through unchanged.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPrivateKey']/constructor[@name='RawPrivateKey' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RawPrivateKey () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means this wrapper is already bound to a Java object, so no second
			// Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {
				// Creates the Java object for GetType() rather than for RawPrivateKey, so a
				// managed subclass gets its own registered Java class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				// The handle is bound to this wrapper before FinishCreateInstance runs the ()V
				// constructor, so the wrapper is already linked while Java constructor code runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Single table of JNI class, field and method lookups for RawPrivateKey. Every member
		/// above goes through it, keyed by the __id strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/RawPrivateKey", typeof (RawPrivateKey));
	}
}
