/*
 * Exposes a Java key object to .NET by forwarding each property and method call through JNI to the
 * Java instance behind this peer. When Java calls one of these methods on an object that has a
 * .NET peer, the call arrives at a static n_* callback. The Register attribute names the handler
 * that supplies that callback, and the callback maps the raw handle back to the managed peer and
 * calls the virtual .NET member. Calls from .NET instead go through the shared _members table,
 * keyed by "name.signature" strings. Object results arrive as JNI local references that GetObject
 * takes over. The cCtx field is read and written directly on the Java instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

	///<summary>
	///         				        HybridPublicKey is a wrapper for two public keys
	///         
	///         				    
	///       		
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/HybridPublicKey", DoNotGenerateAcw=true)]
	public class HybridPublicKey : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IKey, global::Com.Galvivo.Crypto.Foundation.IPublicKey {
	/// <summary>
	/// Resolves the Java class "com/galvivo/crypto/foundation/HybridPublicKey" and caches its
	/// field and method IDs; every member below goes through this one shared table.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/HybridPublicKey", typeof (HybridPublicKey));

	// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='HybridPublicKey']/field[@name='cCtx']"
	[Register ("cCtx")]
	public long CCtx {
		// Reads the Java long field each time (J is the JNI code for long), so there is no managed
		// copy that could go stale.
		get {
			return _members.InstanceFields.GetInt64Value ("cCtx.J", this);
		}
		set {
			// Writes straight into the Java object's field, so every later Java read of cCtx sees
			// this value.
			_members.InstanceFields.SetValue ("cCtx.J", this, value);
		}
	}

	/// <summary>
	/// This is the class handle cached by _members and shared by all instances, not a per-object
	/// reference, so callers must not delete it.
	/// </summary>
	internal static IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// This reports the Java class and the .NET type of this binding to the base Java.Lang.Object,
	/// which uses them when dispatching calls.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// This constructor wraps an existing Java reference; transfer states whether this peer takes
	/// ownership of that handle or leaves it with the caller.
	/// </summary>
	protected HybridPublicKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='HybridPublicKey']/constructor[@name='HybridPublicKey' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe HybridPublicKey () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A nonzero handle here means the base constructor already attached this peer to an
		// existing Java object, so creating a second Java instance is skipped.
		if (Handle != IntPtr.Zero)
			return;

		// Starts creating the Java object through its no-argument constructor "()V", passing the
		// runtime type, which may be a .NET subclass of this one.
		var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		// The peer takes over the returned local reference, so it must not be deleted separately
		// afterwards.
		SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
		// Finishing has to follow SetHandle, because it works on this peer's handle, which is only
		// set on the line above.
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	/// <summary>
	/// Holds the callback for isValid. It is built on the first request and then reused.
	/// </summary>
	static Delegate? cb_isValid;
#pragma warning disable 0169
	/// <summary>
	/// The Register attribute on IsValid names this method, so the runtime reaches it by that name
	/// rather than through a direct call in this code.
	/// </summary>
	static Delegate GetIsValidHandler ()
	{
		if (cb_isValid == null)
			cb_isValid = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsValid));
		return cb_isValid;
	}

	/// <summary>
	/// Runs when Java calls isValid. DoNotTransfer leaves native__this owned by the JNI caller.
	/// </summary>
	static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Goes through the virtual property, so a .NET override answers the Java caller.
		return __this.IsValid;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='HybridPublicKey']/method[@name='isValid' and count(parameter)=0]"
	public virtual unsafe bool IsValid {
		// Ties the Java method isValid with signature ()Z, where Z means boolean, to this getter
		// and to GetIsValidHandler.
		[Register ("isValid", "()Z", "GetIsValidHandler")]
		get {
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isValid.()Z", this, null);
		}
	}

	static Delegate? cb_algId;
#pragma warning disable 0169
	static Delegate GetAlgIdHandler ()
	{
		if (cb_algId == null)
			cb_algId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_AlgId));
		return cb_algId;
	}

	/// <summary>
	/// ToLocalJniHandle turns the managed result into a new local reference, which JNI hands back
	/// to Java as the return value.
	/// </summary>
	static IntPtr n_AlgId (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.AlgId ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='HybridPublicKey']/method[@name='algId' and count(parameter)=0]"
	[Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
	public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId AlgId ()
	{
		const string __id = "algId.()Lcom/galvivo/crypto/foundation/AlgId;";
		// The result comes back as a local reference that is valid only within the current JNI
		// frame.
		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
		// TransferLocalRef lets GetObject take over that local reference, either by returning an
		// existing peer or by wrapping the handle in a new one.
		return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
	}

	static Delegate? cb_algInfo;
#pragma warning disable 0169
	static Delegate GetAlgInfoHandler ()
	{
		if (cb_algInfo == null)
			cb_algInfo = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_AlgInfo));
		return cb_algInfo;
	}

	/// <summary>
	/// Same shape as n_AlgId: the managed AlgInfo result is handed back to Java as a fresh local
	/// reference.
	/// </summary>
	static IntPtr n_AlgInfo (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.AlgInfo ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='HybridPublicKey']/method[@name='algInfo' and count(parameter)=0]"
	[Register ("algInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetAlgInfoHandler")]
	public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo AlgInfo ()
	{
		const string __id = "algInfo.()Lcom/galvivo/crypto/foundation/AlgInfo;";
		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
		// Because the requested type is the interface IAlgInfo, a Java object without its own .NET
		// peer may be wrapped in an invoker such as IAlgInfoInvoker.
		return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
	}

	static Delegate? cb_bitlen;
#pragma warning disable 0169
	static Delegate GetBitlenHandler ()
	{
		if (cb_bitlen == null)
			cb_bitlen = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_Bitlen));
		return cb_bitlen;
	}

	/// <summary>
	/// An int crosses JNI as a plain value, so no reference conversion is needed in either
	/// direction.
	/// </summary>
	static int n_Bitlen (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.Bitlen ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='HybridPublicKey']/method[@name='bitlen' and count(parameter)=0]"
	[Register ("bitlen", "()I", "GetBitlenHandler")]
	public virtual unsafe int Bitlen ()
	{
		return _members.InstanceMethods.InvokeVirtualInt32Method ("bitlen.()I", this, null);
	}

	static Delegate? cb_close;
#pragma warning disable 0169
	static Delegate GetCloseHandler ()
	{
		if (cb_close == null)
			cb_close = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Close));
		return cb_close;
	}

	/// <summary>
	/// Runs when Java calls close and forwards the call to the virtual Close, so a .NET override
	/// runs.
	/// </summary>
	static void n_Close (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.Close ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='HybridPublicKey']/method[@name='close' and count(parameter)=0]"
	[Register ("close", "()V", "GetCloseHandler")]
	public virtual unsafe void Close ()
	{
		// This is a void call with no arguments; any effect of close on the other members is
		// decided on the Java side.
		_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
	}

	static Delegate? cb_firstKey;
#pragma warning disable 0169
	static Delegate GetFirstKeyHandler ()
	{
		if (cb_firstKey == null)
			cb_firstKey = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_FirstKey));
		return cb_firstKey;
	}

	static IntPtr n_FirstKey (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The returned key becomes a new local reference for Java; the managed object itself stays
		// in .NET.
		return JNIEnv.ToLocalJniHandle (__this.FirstKey ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='HybridPublicKey']/method[@name='firstKey' and count(parameter)=0]"
	[Register ("firstKey", "()Lcom/galvivo/crypto/foundation/PublicKey;", "GetFirstKeyHandler")]
	public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey FirstKey ()
	{
		const string __id = "firstKey.()Lcom/galvivo/crypto/foundation/PublicKey;";
		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
		// The result is typed as the IPublicKey interface, so its wrapper depends on the Java
		// object's runtime class.
		return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='HybridPublicKey']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
	[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/HybridPublicKey;", "")]
	public static unsafe global::Com.Galvivo.Crypto.Foundation.HybridPublicKey? GetInstance (long cCtx)
	{
		// This static call goes through StaticMethods rather than an instance of the class.
		const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/HybridPublicKey;";
		// A one-slot argument array on the stack is enough, because the JNI call is synchronous
		// and finishes before this frame ends.
		var __args = stackalloc JniArgumentValue [1];
		// JniArgumentValue(long) passes cCtx as a Java long, matching the J in the signature
		// "(J)".
		__args [0] = new JniArgumentValue (cCtx);
		var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
		// A null Java result comes back as null here, which matches the nullable return type.
		return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	static Delegate? cb_len;
#pragma warning disable 0169
	static Delegate GetLenHandler ()
	{
		if (cb_len == null)
			cb_len = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_Len));
		return cb_len;
	}

	/// <summary>
	/// Runs when Java calls len and forwards to the virtual Len, so a .NET override supplies the
	/// value.
	/// </summary>
	static int n_Len (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.Len ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='HybridPublicKey']/method[@name='len' and count(parameter)=0]"
	[Register ("len", "()I", "GetLenHandler")]
	public virtual unsafe int Len ()
	{
		return _members.InstanceMethods.InvokeVirtualInt32Method ("len.()I", this, null);
	}

	static Delegate? cb_secondKey;
#pragma warning disable 0169
	static Delegate GetSecondKeyHandler ()
	{
		if (cb_secondKey == null)
			cb_secondKey = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_SecondKey));
		return cb_secondKey;
	}

	static IntPtr n_SecondKey (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.HybridPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Mirrors n_FirstKey, handing the managed key back to Java as a new local reference.
		return JNIEnv.ToLocalJniHandle (__this.SecondKey ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='HybridPublicKey']/method[@name='secondKey' and count(parameter)=0]"
	[Register ("secondKey", "()Lcom/galvivo/crypto/foundation/PublicKey;", "GetSecondKeyHandler")]
	public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey SecondKey ()
	{
		const string __id = "secondKey.()Lcom/galvivo/crypto/foundation/PublicKey;";
		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
		// The result comes back as a local reference taken over by GetObject, the same as in
		// FirstKey.
		return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
	}

	}
}
