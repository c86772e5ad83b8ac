/*
 * Exposes the Java class com/galvivo/crypto/foundation/RawPublicKey to C# through JNI, in the same
 * shape as RawPrivateKey but with no link to another key. Managed members call Java methods
 * through the static _members table, keyed by name and JNI signature, and wrap any returned
 * references. Static n_ callbacks, whose delegates the Get...Handler methods build once, route
 * Java calls to managed overrides. The long field cCtx and the static factory GetInstance carry a
 * long between C# and Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPublicKey']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/RawPublicKey", DoNotGenerateAcw=true)]
	public class RawPublicKey : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IKey, global::Com.Galvivo.Crypto.Foundation.IPublicKey, global::Java.Lang.IAutoCloseable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPublicKey']/field[@name='cCtx']"
		[Register ("cCtx")]
		public long CCtx {
			// Reads the Java long field cCtx over JNI on every access; J in the key is the JNI
			// code for long.
			get { return _members.InstanceFields.GetInt64Value ("cCtx.J", this); }
			// Stores the value into the Java field with no check.
			set { _members.InstanceFields.SetValue ("cCtx.J", this, value); }
		}

		internal static IntPtr class_ref {
			// Raw handle of the Java class reference held by _members, for use elsewhere in the
			// assembly.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives base-class code the _members table, so field and method lookups resolve
			// against this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// With ThresholdType, names the Java class and managed type of this binding, letting
			// the runtime tell this class from a managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over
		/// javaReference. No Java constructor runs.
		/// </summary>
		protected RawPublicKey (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_isValid;
#pragma warning disable 0169
		/// <summary>
		/// Builds the isValid callback delegate on first use and returns the cached one afterwards.
		/// </summary>
		static Delegate GetIsValidHandler ()
		{
			if (cb_isValid == null)
				cb_isValid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsValid);
			return cb_isValid;
		}

		static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed wrapper for native__this without owning the reference, then reads
			// IsValid so a managed override answers the Java call.
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsValid;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsValid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPublicKey']/method[@name='isValid' and count(parameter)=0]"
			[Register ("isValid", "()Z", "GetIsValidHandler")]
			get {
				// Key for _members: the name, a dot, then the JNI signature; ()Z is no parameters
				// and a boolean result. The value is fetched from Java on every read.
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
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed AlgId result into a new local JNI handle for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.AlgId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPublicKey']/method[@name='algId' and count(parameter)=0]"
		[Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId AlgId ()
		{
			const string __id = "algId.()Lcom/galvivo/crypto/foundation/AlgId;";
			try {
				// TransferLocalRef lets the AlgId wrapper take over the local reference JNI
				// returned and release it.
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
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AlgInfo ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPublicKey']/method[@name='algInfo' and count(parameter)=0]"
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
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Bitlen ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPublicKey']/method[@name='bitlen' and count(parameter)=0]"
		[Register ("bitlen", "()I", "GetBitlenHandler")]
		public virtual unsafe int Bitlen ()
		{
			const string __id = "bitlen.()I";
			try {
				// The int result from Java's bitlen() is passed through unchanged.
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
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Routes a Java call to close() to a managed override of Close.
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPublicKey']/method[@name='close' and count(parameter)=0]"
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
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray builds a Java byte array from the managed result, so Java receives a
			// reference.
			return JNIEnv.NewArray (__this.Data ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPublicKey']/method[@name='data' and count(parameter)=0]"
		[Register ("data", "()[B", "GetDataHandler")]
		public virtual unsafe byte[] Data ()
		{
			const string __id = "data.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the Java byte[] result into a managed byte[] and releases the local
				// reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPublicKey']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/RawPublicKey;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.RawPublicKey GetInstance (long cCtx)
		{
			// Static factory, so Register names no handler. The long cCtx travels in one
			// stack-allocated argument slot.
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/RawPublicKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cCtx);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The wrapper takes ownership of the returned local reference and frees it later.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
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
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Len ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPublicKey']/method[@name='len' and count(parameter)=0]"
		[Register ("len", "()I", "GetLenHandler")]
		public virtual unsafe int Len ()
		{
			const string __id = "len.()I";
			try {
				// The int result from Java's len() is passed through unchanged.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='RawPublicKey']/constructor[@name='RawPublicKey' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RawPublicKey () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A wrapper already bound to a Java object skips construction, so no second Java
			// object is made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {
				// Creates the Java object for the runtime type, so a managed subclass maps to its
				// own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				// Binds the handle before FinishCreateInstance runs the ()V constructor, so the
				// wrapper is linked while that constructor runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Shared lookup table for RawPublicKey's JNI class, fields and methods. Every member above
		/// uses it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/RawPublicKey", typeof (RawPublicKey));
	}
}
