/*
 * Wraps the Java class com/galvivo/crypto/foundation/EccPublicKey for managed code, exposed
 * through the IKey and IPublicKey interfaces. Managed calls to IsValid, AlgId, AlgInfo, Bitlen,
 * Len and Close each forward over JNI to the matching Java method in the static _members table.
 * Object results are wrapped as managed peers, with a null Java result giving null. Calls made
 * from Java travel back through cached handler delegates into n_* methods, which invoke the
 * managed virtual member so subclass overrides apply. GetInstance builds a wrapper from a long
 * cCtx value through a static Java factory.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/EccPublicKey", DoNotGenerateAcw=true)]
	public partial class EccPublicKey : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IKey, global::Com.Galvivo.Crypto.Foundation.IPublicKey {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccPublicKey']/field[@name='cCtx']"
		[Register ("cCtx")]
		public long CCtx {
			// Reads the Java long field cCtx through JNI each time.
			get {
				return _members.InstanceFields.GetInt64Value ("cCtx.J", this);
			}
			// Writes the Java field directly. The managed object holds no copy.
			set {
				_members.InstanceFields.SetValue ("cCtx.J", this, value);
			}
		}

		// This empty constructor is needed for JNI Activation
		protected EccPublicKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// JNI class reference for EccPublicKey, shared with ThresholdClass.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccPublicKey']/constructor[@name='EccPublicKey' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe EccPublicKey () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when activation from Java already supplied the handle, so no duplicate
			// Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Creates the Java object for the runtime type, binds it with SetHandle, then
			// completes the ()V constructor call. The steps run in that order.
			try {
				var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Created lazily and then reused for the isValid registration.
		/// </summary>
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
			// Java's isValid is answered by the managed IsValid getter, which a subclass may
			// override.
			return Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.EccPublicKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsValid;
		}
#pragma warning restore 0169

		/// <summary>
		/// A property over Java's isValid()Z. Each read is a fresh JNI call, so nothing is cached.
		/// </summary>
		public virtual unsafe bool IsValid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccPublicKey']/method[@name='isValid' and count(parameter)=0]"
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

		static IntPtr n_AlgId (IntPtr jnienv, IntPtr native__this)
		{
			// The borrowed this pointer is not owned here. The AlgId result goes back to Java as a
			// local reference.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.EccPublicKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).AlgId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccPublicKey']/method[@name='algId' and count(parameter)=0]"
		[Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId AlgId ()
		{
			// Name and JNI signature together form the lookup key for the Java method.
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
			// Converts the managed IAlgInfo result into a local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.EccPublicKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).AlgInfo ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccPublicKey']/method[@name='algInfo' and count(parameter)=0]"
		[Register ("algInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetAlgInfoHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo AlgInfo ()
		{
			const string __id = "algInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The Java method is declared to return the AlgInfo type, so the result is wrapped as
			// IAlgInfo, not as a specific class.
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
			// Returns the managed Bitlen result to Java as a plain int.
			return Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.EccPublicKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Bitlen ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccPublicKey']/method[@name='bitlen' and count(parameter)=0]"
		[Register ("bitlen", "()I", "GetBitlenHandler")]
		public virtual unsafe int Bitlen ()
		{
			const string __id = "bitlen.()I";
			// The Java int is returned unchanged. Its meaning is set by the Java implementation.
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
			// Sends Java's close call into the managed virtual Close.
			Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.EccPublicKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccPublicKey']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			// Close takes no arguments, so null is passed for the argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccPublicKey']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/EccPublicKey;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.EccPublicKey GetInstance (long cCtx)
		{
			// Static factory: cCtx is passed in a one-slot stack array, and the returned Java
			// object is wrapped as EccPublicKey, or null.
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/EccPublicKey;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (cCtx);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.EccPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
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
			return Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.EccPublicKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Len ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='EccPublicKey']/method[@name='len' and count(parameter)=0]"
		[Register ("len", "()I", "GetLenHandler")]
		public virtual unsafe int Len ()
		{
			const string __id = "len.()I";
			// A separate Java method from bitlen, called with the signature len.()I.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		/// <summary>
		/// Lookup table for every JNI field, method and constructor this class uses.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/EccPublicKey", typeof (EccPublicKey));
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
			// The managed type in _members, which is EccPublicKey itself.
			get { return _members.ManagedPeerType; }
		}
	}
}
