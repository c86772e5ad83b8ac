/*
 * Lets managed code use a Java object of class com/galvivo/crypto/foundation/FooterInfo through
 * JNI. Each property and method passes a "name.signature" key to the shared _members table, which
 * finds and invokes the matching Java member. The static n_ methods carry calls the other way:
 * Java invokes them through delegates that the matching Get...Handler builds once. Each n_ method
 * finds the managed peer for the Java reference and calls its virtual member, so an override in a
 * managed subclass is what Java runs. The CCtx field and GetInstance both carry a 64-bit context
 * value.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Galvivo.Crypto.Foundation;

/// <summary>
/// Represents footer info object
/// </summary>
[Register ("com/galvivo/crypto/foundation/FooterInfo", DoNotGenerateAcw=true)]
public class FooterInfo : global::Java.Lang.Object, global::Java.Lang.IAutoCloseable {

	[global::Android.Runtime.Register ("cCtx")]
	public global::System.Int64 CCtx {
		get {
			// The key "cCtx.J" names the Java field cCtx with JNI type J, a 64-bit long, so reads
			// and writes act directly on the Java object's field.
			return _members.InstanceFields.GetInt64Value ("cCtx.J", this);
		}
		set {
			_members.InstanceFields.SetValue ("cCtx.J", this, value);
		}
	}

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

	/// <summary>
	/// Wraps an existing Java reference; transfer tells the base class whether this peer takes
	/// ownership of that JNI reference.
	/// </summary>
	protected FooterInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// One table serves every instance of the class, and all field and method lookups by key go
	/// through it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/FooterInfo", typeof (FooterInfo));

	[Register (".ctor", "()V", "")]
	public unsafe FooterInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// If a Java object is already bound to this peer, the constructor returns so that a second
		// object is not created.
		if (Handle != IntPtr.Zero)
			return;
		// StartCreateInstance returns a local reference to the new Java object for this.GetType(),
		// so a managed subclass is created as its own type.
		var __ret = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
		// Binds the new reference to this peer and takes ownership of the local reference before
		// FinishCreateInstance completes the "()V" construction.
		SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	static Delegate? cb_hasSignedDataInfo;
#pragma warning disable 0169
	static Delegate GetHasSignedDataInfoHandler ()
	{
		// The delegate is built on first request and reused afterwards; the cast chooses the
		// marshalling shape, two pointers in and a boolean out, to match "()Z".
		if (cb_hasSignedDataInfo == null)
			cb_hasSignedDataInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasSignedDataInfo);
		return cb_hasSignedDataInfo;
	}

	static bool n_HasSignedDataInfo (IntPtr jnienv, IntPtr native__this)
	{
		// DoNotTransfer is used because the reference belongs to the Java caller, so looking up
		// the peer must not release it.
		var __this = global::Java.Lang.Object.GetObject<FooterInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.HasSignedDataInfo;
	}
#pragma warning restore 0169

	public virtual unsafe bool HasSignedDataInfo {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FooterInfo']/method[@name='hasSignedDataInfo' and count(parameter)=0]"
		[Register ("hasSignedDataInfo", "()Z", "GetHasSignedDataInfoHandler")]
		get {
			const string __id = "hasSignedDataInfo.()Z";

			// No arguments are passed because hasSignedDataInfo takes no parameters.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}
	}

	static Delegate? cb_close;
#pragma warning disable 0169
	static Delegate GetCloseHandler ()
	{
		if (cb_close == null)
			cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
		return cb_close;
	}

	static void n_Close (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<FooterInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// This dispatches to the virtual Close, so a managed override runs when Java closes the
		// object.
		__this.Close ();
	}
#pragma warning restore 0169

	[Register ("close", "()V", "GetCloseHandler")]
	public virtual unsafe void Close ()
	{
		const string __id = "close.()V";
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
	}

	static Delegate? cb_dataSize;
#pragma warning disable 0169
	static Delegate GetDataSizeHandler ()
	{
		if (cb_dataSize == null)
			cb_dataSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DataSize);
		return cb_dataSize;
	}

	static int n_DataSize (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<FooterInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.DataSize ();
	}
#pragma warning restore 0169

	[Register ("dataSize", "()I", "GetDataSizeHandler")]
	public virtual unsafe int DataSize ()
	{
		const string __id = "dataSize.()I";

		var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		return __rm;
	}

	[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/FooterInfo;", "")]
	public static unsafe FooterInfo? GetInstance (long cCtx)
	{
		const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/FooterInfo;";
		// A one-slot stack buffer holds the single long argument for the static call.
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (cCtx);
		var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
		// TransferLocalRef gives the returned wrapper ownership of the local reference; the
		// nullable return type allows a null result from Java.
		return global::Java.Lang.Object.GetObject<FooterInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	static Delegate? cb_setDataSize_I;
#pragma warning disable 0169
	static Delegate GetSetDataSize_IHandler ()
	{
		if (cb_setDataSize_I == null)
			cb_setDataSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDataSize_I);
		return cb_setDataSize_I;
	}

	/// <summary>
	/// The int parameter arrives from Java as a plain 32-bit value and is passed through unchanged.
	/// </summary>
	static void n_SetDataSize_I (IntPtr jnienv, IntPtr native__this, int dataSize)
	{
		var __this = global::Java.Lang.Object.GetObject<FooterInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.SetDataSize (dataSize);
	}
#pragma warning restore 0169

	[Register ("setDataSize", "(I)V", "GetSetDataSize_IHandler")]
	public virtual unsafe void SetDataSize (int dataSize)
	{
		const string __id = "setDataSize.(I)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		// The value is packed as a Java int to match the "(I)V" signature.
		__args [0] = new JniArgumentValue (dataSize);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

	static Delegate? cb_signedDataInfo;
#pragma warning disable 0169
	static Delegate GetSignedDataInfoHandler ()
	{
		if (cb_signedDataInfo == null)
			cb_signedDataInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_SignedDataInfo);
		return cb_signedDataInfo;
	}

	static IntPtr n_SignedDataInfo (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<FooterInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The managed result is turned back into a local JNI reference, which is the form Java
		// expects as a return value.
		return JNIEnv.ToLocalJniHandle (__this.SignedDataInfo ());
	}
#pragma warning restore 0169

	[Register ("signedDataInfo", "()Lcom/galvivo/crypto/foundation/SignedDataInfo;", "GetSignedDataInfoHandler")]
	public virtual unsafe global::Com.Galvivo.Crypto.Foundation.SignedDataInfo? SignedDataInfo ()
	{
		const string __id = "signedDataInfo.()Lcom/galvivo/crypto/foundation/SignedDataInfo;";

		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
		// TransferLocalRef makes the returned SignedDataInfo wrapper the owner of the local
		// reference that the call produced.
		return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.SignedDataInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

}
