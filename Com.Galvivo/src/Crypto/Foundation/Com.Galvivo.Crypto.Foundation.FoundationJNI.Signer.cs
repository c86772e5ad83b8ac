/*
 * Exposes, in both directions, the Java methods of FoundationJNI that deal with signers, signer
 * info and signer info lists. Each Java method has three parts. A public virtual method packs its
 * arguments into JniArgumentValue slots, calls the Java method by name and descriptor through
 * _members, and converts the result. A static n_ callback lets Java reach a managed override of
 * that virtual method. A Get…Handler builds and caches the delegate for that callback in a static
 * cb_ field. The long p0 is passed through unchanged, objects travel as JNI handles, and byte
 * arrays are copied between the two runtimes.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

public partial class FoundationJNI : global::Java.Lang.Object {

#pragma warning disable 0169
	/// <summary>
	/// Supplies the delegate that the Register attribute on SignerInfoList_clear names. The runtime
	/// asks for it when the Java method must route into a managed override.
	/// </summary>
	static Delegate GetSignerInfoList_clear_JHandler ()
	{
		// Only the first call creates the delegate, and later calls return the one stored in the
		// static field. CreateDelegate wraps n_SignerInfoList_clear_J so that a managed exception
		// thrown inside it is handled by the runtime and does not unwind straight through native
		// JNI frames.
		if (cb_signerInfoList_clear_J == null)
			cb_signerInfoList_clear_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SignerInfoList_clear_J);
		return cb_signerInfoList_clear_J;
	}

	/// <summary>
	/// Runs when Java calls signerInfoList_clear on an object whose managed type overrides
	/// SignerInfoList_clear. It turns the raw handles back into managed values before dispatching.
	/// </summary>
	static void n_SignerInfoList_clear_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		// DoNotTransfer leaves the caller's JNI reference with the caller. The wrapper found or
		// made here must not release a reference it never owned.
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Virtual dispatch, so the managed override runs rather than a call back into Java.
		__this.SignerInfoList_clear (p0);
	}
#pragma warning restore 0169

	/// <summary>
	/// The descriptor (J)V means one Java long parameter and a void return. The third argument
	/// names the handler method above, which links Java's native stub to the managed override.
	/// </summary>
	[Register ("signerInfoList_clear", "(J)V", "GetSignerInfoList_clear_JHandler")]
	public unsafe virtual void SignerInfoList_clear (long p0)
	{
		// The member key is the Java name, a dot, then the descriptor, and _members resolves the
		// Java method from it. Name and descriptor must match the Java declaration exactly or the
		// lookup fails at call time.
		const string __id = "signerInfoList_clear.(J)V";
		try {
			// One slot, for the single long argument. stackalloc keeps the argument block on the
			// stack for the length of the call, with no heap allocation.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Invoked virtually on the Java side, so a Java subclass override of
			// signerInfoList_clear is the code that actually runs.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached-delegate supplier for signerInfoList_close, built like the one for clear.
	/// </summary>
	static Delegate GetSignerInfoList_close_JHandler ()
	{
		if (cb_signerInfoList_close_J == null)
			cb_signerInfoList_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SignerInfoList_close_J);
		return cb_signerInfoList_close_J;
	}

	/// <summary>
	/// Java-to-managed entry for signerInfoList_close. It rebuilds the managed this from the
	/// borrowed handle and forwards p0 unchanged.
	/// </summary>
	static void n_SignerInfoList_close_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SignerInfoList_close (p0);
	}
#pragma warning restore 0169

	/// <summary>
	/// Same (J)V shape as clear: one long in and nothing returned, so the whole result is the Java
	/// side effect.
	/// </summary>
	[Register ("signerInfoList_close", "(J)V", "GetSignerInfoList_close_JHandler")]
	public unsafe virtual void SignerInfoList_close (long p0)
	{
		const string __id = "signerInfoList_close.(J)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Supplies the callback delegate for signerInfoList_hasItem. It uses the _Z marshal type
	/// because the method returns a Java boolean.
	/// </summary>
	static Delegate GetSignerInfoList_hasItem_JHandler ()
	{
		if (cb_signerInfoList_hasItem_J == null)
			cb_signerInfoList_hasItem_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_Z) n_SignerInfoList_hasItem_J);
		return cb_signerInfoList_hasItem_J;
	}

	/// <summary>
	/// Returns the managed bool straight to Java, which receives it as a jboolean.
	/// </summary>
	static bool n_SignerInfoList_hasItem_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.SignerInfoList_hasItem (p0);
	}
#pragma warning restore 0169

	/// <summary>
	/// (J)Z is one long parameter and a boolean result.
	/// </summary>
	[Register ("signerInfoList_hasItem", "(J)Z", "GetSignerInfoList_hasItem_JHandler")]
	public unsafe virtual bool SignerInfoList_hasItem (long p0)
	{
		const string __id = "signerInfoList_hasItem.(J)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The boolean comes back as a value, so there is no reference to release afterwards.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		} finally {
		}
	}

#pragma warning disable 0169
	static Delegate GetSignerInfoList_hasNext_JHandler ()
	{
		if (cb_signerInfoList_hasNext_J == null)
			cb_signerInfoList_hasNext_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_Z) n_SignerInfoList_hasNext_J);
		return cb_signerInfoList_hasNext_J;
	}

	/// <summary>
	/// Callback for signerInfoList_hasNext, shaped like hasItem: long in, boolean out.
	/// </summary>
	static bool n_SignerInfoList_hasNext_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.SignerInfoList_hasNext (p0);
	}
#pragma warning restore 0169

	/// <summary>
	/// Asks the Java side whether a next element exists for p0, as a (J)Z call.
	/// </summary>
	[Register ("signerInfoList_hasNext", "(J)Z", "GetSignerInfoList_hasNext_JHandler")]
	public unsafe virtual bool SignerInfoList_hasNext (long p0)
	{
		const string __id = "signerInfoList_hasNext.(J)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		} finally {
		}
	}

#pragma warning disable 0169
	static Delegate GetSignerInfoList_hasPrev_JHandler ()
	{
		if (cb_signerInfoList_hasPrev_J == null)
			cb_signerInfoList_hasPrev_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_Z) n_SignerInfoList_hasPrev_J);
		return cb_signerInfoList_hasPrev_J;
	}

	/// <summary>
	/// Callback for signerInfoList_hasPrev, with the same long-in, boolean-out shape.
	/// </summary>
	static bool n_SignerInfoList_hasPrev_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.SignerInfoList_hasPrev (p0);
	}
#pragma warning restore 0169

	/// <summary>
	/// The backward counterpart of hasNext, resolved with its own descriptor.
	/// </summary>
	[Register ("signerInfoList_hasPrev", "(J)Z", "GetSignerInfoList_hasPrev_JHandler")]
	public unsafe virtual bool SignerInfoList_hasPrev (long p0)
	{
		const string __id = "signerInfoList_hasPrev.(J)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		} finally {
		}
	}

#pragma warning disable 0169
	static Delegate GetSignerInfoList_item_JHandler ()
	{
		if (cb_signerInfoList_item_J == null)
			cb_signerInfoList_item_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_SignerInfoList_item_J);
		return cb_signerInfoList_item_J;
	}

	/// <summary>
	/// Returns an object to Java, so the managed result must become a JNI handle before it leaves.
	/// </summary>
	static IntPtr n_SignerInfoList_item_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// ToLocalJniHandle hands Java a new local reference to the SignerInfo that the override
		// returned. Java owns that reference from then on.
		return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SignerInfoList_item (p0));
	}
#pragma warning restore 0169

	/// <summary>
	/// The descriptor's return part is the fully qualified Java class SignerInfo, in slash form
	/// with an L prefix and a semicolon suffix.
	/// </summary>
	[Register ("signerInfoList_item", "(J)Lcom/galvivo/crypto/foundation/SignerInfo;", "GetSignerInfoList_item_JHandler")]
	public unsafe virtual global::Com.Galvivo.Crypto.Foundation.SignerInfo SignerInfoList_item (long p0)
	{
		const string __id = "signerInfoList_item.(J)Lcom/galvivo/crypto/foundation/SignerInfo;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Java returns a local reference, and TransferLocalRef passes its ownership to the
			// wrapper that GetObject returns. This way the reference is released and not leaked in
			// the JNI local frame.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.SignerInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Delegate supplier for signerInfoList_new, which takes no argument besides the receiver,
	/// hence the _PP_J marshal type.
	/// </summary>
	static Delegate GetSignerInfoList_newHandler ()
	{
		if (cb_signerInfoList_new == null)
			cb_signerInfoList_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_SignerInfoList_new);
		return cb_signerInfoList_new;
	}

	/// <summary>
	/// Only the JNI environment and this arrive from Java, and the long result goes back unchanged.
	/// </summary>
	static long n_SignerInfoList_new (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.SignerInfoList_new ();
	}
#pragma warning restore 0169

	/// <summary>
	/// ()J is no parameters and a Java long result.
	/// </summary>
	[Register ("signerInfoList_new", "()J", "GetSignerInfoList_newHandler")]
	public unsafe virtual long SignerInfoList_new ()
	{
		const string __id = "signerInfoList_new.()J";
		try {
			// Passes null for the argument block because the Java method takes no parameters. No
			// stackalloc is needed.
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Delegate supplier for signerInfoList_next, an object-returning callback.
	/// </summary>
	static Delegate GetSignerInfoList_next_JHandler ()
	{
		if (cb_signerInfoList_next_J == null)
			cb_signerInfoList_next_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_SignerInfoList_next_J);
		return cb_signerInfoList_next_J;
	}

	static IntPtr n_SignerInfoList_next_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Converts the SignerInfoList wrapper from the override into a local reference for the
		// Java caller.
		return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SignerInfoList_next (p0));
	}
#pragma warning restore 0169

	/// <summary>
	/// Returns a SignerInfoList wrapper, not a boolean as hasNext does.
	/// </summary>
	[Register ("signerInfoList_next", "(J)Lcom/galvivo/crypto/foundation/SignerInfoList;", "GetSignerInfoList_next_JHandler")]
	public unsafe virtual global::Com.Galvivo.Crypto.Foundation.SignerInfoList SignerInfoList_next (long p0)
	{
		const string __id = "signerInfoList_next.(J)Lcom/galvivo/crypto/foundation/SignerInfoList;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// As with item, TransferLocalRef makes the new wrapper own and later release the
			// returned reference.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.SignerInfoList> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Delegate supplier for signerInfoList_prev.
	/// </summary>
	static Delegate GetSignerInfoList_prev_JHandler ()
	{
		if (cb_signerInfoList_prev_J == null)
			cb_signerInfoList_prev_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_SignerInfoList_prev_J);
		return cb_signerInfoList_prev_J;
	}

	static IntPtr n_SignerInfoList_prev_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SignerInfoList_prev (p0));
	}
#pragma warning restore 0169

	/// <summary>
	/// Mirror of SignerInfoList_next, sharing the same return descriptor and ownership handling.
	/// </summary>
	[Register ("signerInfoList_prev", "(J)Lcom/galvivo/crypto/foundation/SignerInfoList;", "GetSignerInfoList_prev_JHandler")]
	public unsafe virtual global::Com.Galvivo.Crypto.Foundation.SignerInfoList SignerInfoList_prev (long p0)
	{
		const string __id = "signerInfoList_prev.(J)Lcom/galvivo/crypto/foundation/SignerInfoList;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.SignerInfoList> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Delegate supplier for signerInfo_close. It acts on SignerInfo, not on the list.
	/// </summary>
	static Delegate GetSignerInfo_close_JHandler ()
	{
		if (cb_signerInfo_close_J == null)
			cb_signerInfo_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SignerInfo_close_J);
		return cb_signerInfo_close_J;
	}

	static void n_SignerInfo_close_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SignerInfo_close (p0);
	}
#pragma warning restore 0169

	/// <summary>
	/// (J)V again. SignerInfo_close takes p0 and returns nothing.
	/// </summary>
	[Register ("signerInfo_close", "(J)V", "GetSignerInfo_close_JHandler")]
	public unsafe virtual void SignerInfo_close (long p0)
	{
		const string __id = "signerInfo_close.(J)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Delegate supplier for signerInfo_new, a no-argument method that returns a long.
	/// </summary>
	static Delegate GetSignerInfo_newHandler ()
	{
		if (cb_signerInfo_new == null)
			cb_signerInfo_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_SignerInfo_new);
		return cb_signerInfo_new;
	}

	static long n_SignerInfo_new (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.SignerInfo_new ();
	}
#pragma warning restore 0169

	/// <summary>
	/// Same ()J shape as SignerInfoList_new, resolved under its own name.
	/// </summary>
	[Register ("signerInfo_new", "()J", "GetSignerInfo_newHandler")]
	public unsafe virtual long SignerInfo_new ()
	{
		const string __id = "signerInfo_new.()J";
		try {
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Delegate supplier for signerInfo_signature. It uses the object marshal type because a Java
	/// byte array is a reference.
	/// </summary>
	static Delegate GetSignerInfo_signature_JHandler ()
	{
		if (cb_signerInfo_signature_J == null)
			cb_signerInfo_signature_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_SignerInfo_signature_J);
		return cb_signerInfo_signature_J;
	}

	static IntPtr n_SignerInfo_signature_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// NewArray copies the managed byte[] from the override into a fresh Java byte array and
		// returns its handle to Java.
		return global::Android.Runtime.JNIEnv.NewArray (__this.SignerInfo_signature (p0));
	}
#pragma warning restore 0169

	/// <summary>
	/// [B in the descriptor is a Java byte array, which appears here as a managed byte[].
	/// </summary>
	[Register ("signerInfo_signature", "(J)[B", "GetSignerInfo_signature_JHandler")]
	public unsafe virtual byte[] SignerInfo_signature (long p0)
	{
		const string __id = "signerInfo_signature.(J)[B";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// GetArray copies the Java array's contents into a new managed byte[].
			// TransferLocalRef then releases the local reference, so later changes to the result
			// do not reach the Java array.
			return (byte[]) global::Android.Runtime.JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Delegate supplier for signerInfo_signerAlgInfo.
	/// </summary>
	static Delegate GetSignerInfo_signerAlgInfo_JHandler ()
	{
		if (cb_signerInfo_signerAlgInfo_J == null)
			cb_signerInfo_signerAlgInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_SignerInfo_signerAlgInfo_J);
		return cb_signerInfo_signerAlgInfo_J;
	}

	static IntPtr n_SignerInfo_signerAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Hands Java a local reference to the object behind the IAlgInfo that the override
		// returned.
		return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SignerInfo_signerAlgInfo (p0));
	}
#pragma warning restore 0169

	/// <summary>
	/// Java declares the return as the AlgInfo type, which is bound here as the interface IAlgInfo.
	/// Callers get an interface view whatever concrete Java class comes back.
	/// </summary>
	[Register ("signerInfo_signerAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetSignerInfo_signerAlgInfo_JHandler")]
	public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IAlgInfo SignerInfo_signerAlgInfo (long p0)
	{
		const string __id = "signerInfo_signerAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// GetObject<IAlgInfo> picks or creates a managed wrapper that implements IAlgInfo for
			// the returned reference and takes ownership of it.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Delegate supplier for signerInfo_signerId. Like signature, it returns a byte array.
	/// </summary>
	static Delegate GetSignerInfo_signerId_JHandler ()
	{
		if (cb_signerInfo_signerId_J == null)
			cb_signerInfo_signerId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_SignerInfo_signerId_J);
		return cb_signerInfo_signerId_J;
	}

	static IntPtr n_SignerInfo_signerId_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Copies the override's managed bytes into a new Java array for the caller.
		return global::Android.Runtime.JNIEnv.NewArray (__this.SignerInfo_signerId (p0));
	}
#pragma warning restore 0169

	[Register ("signerInfo_signerId", "(J)[B", "GetSignerInfo_signerId_JHandler")]
	public unsafe virtual byte[] SignerInfo_signerId (long p0)
	{
		const string __id = "signerInfo_signerId.(J)[B";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Same copy-out and release as SignerInfo_signature. The managed array is a snapshot,
			// not shared storage.
			return (byte[]) global::Android.Runtime.JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Delegate supplier for signer_appendData. It is the first method here that takes an object
	/// reference, a byte array, after the long.
	/// </summary>
	static Delegate GetSigner_appendData_JarrayBHandler ()
	{
		if (cb_signer_appendData_JarrayB == null)
			cb_signer_appendData_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Signer_appendData_JarrayB);
		return cb_signer_appendData_JarrayB;
	}

	/// <summary>
	/// Java passes the array as a handle. It is copied into managed memory, handed to the override,
	/// then copied back.
	/// </summary>
	static void n_Signer_appendData_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// DoNotTransfer, because the Java caller still owns native_p1, and the managed p1 is a
		// separate copy.
		byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.Signer_appendData (p0, p1);
		// Writes any change the override made to p1 back into the Java array, so the caller sees
		// it. It is skipped when GetArray produced null.
		if (p1 != null)
			global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
	}
#pragma warning restore 0169

	/// <summary>
	/// (J[B)V takes a long and a Java byte array and returns nothing.
	/// </summary>
	[Register ("signer_appendData", "(J[B)V", "GetSigner_appendData_JarrayBHandler")]
	public unsafe virtual void Signer_appendData (long p0, byte[] p1)
	{
		const string __id = "signer_appendData.(J[B)V";
		// Copies p1 into a new Java array before the call, so that Java works on its own copy.
		IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (native_p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Only a non-null p1 produced a Java array that needs copying back and deleting.
			// Copying back first keeps writes made by the Java side.
			if (p1 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
				// Deletes the local reference made by NewArray. Without this, repeated calls could
				// fill the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
			// Keeps p1 reachable until the Java call and copy-back have finished.
			global::System.GC.KeepAlive (p1);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Delegate supplier for signer_close.
	/// </summary>
	static Delegate GetSigner_close_JHandler ()
	{
		if (cb_signer_close_J == null)
			cb_signer_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Signer_close_J);
		return cb_signer_close_J;
	}

	static void n_Signer_close_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.Signer_close (p0);
	}
#pragma warning restore 0169

	/// <summary>
	/// (J)V: acts on p0 and returns nothing.
	/// </summary>
	[Register ("signer_close", "(J)V", "GetSigner_close_JHandler")]
	public unsafe virtual void Signer_close (long p0)
	{
		const string __id = "signer_close.(J)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Delegate supplier for signer_new, with no arguments and a long result.
	/// </summary>
	static Delegate GetSigner_newHandler ()
	{
		if (cb_signer_new == null)
			cb_signer_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Signer_new);
		return cb_signer_new;
	}

	static long n_Signer_new (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.Signer_new ();
	}
#pragma warning restore 0169

	/// <summary>
	/// ()J, the same shape as the other _new methods.
	/// </summary>
	[Register ("signer_new", "()J", "GetSigner_newHandler")]
	public unsafe virtual long Signer_new ()
	{
		const string __id = "signer_new.()J";
		try {
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Delegate supplier for signer_reset.
	/// </summary>
	static Delegate GetSigner_reset_JHandler ()
	{
		if (cb_signer_reset_J == null)
			cb_signer_reset_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Signer_reset_J);
		return cb_signer_reset_J;
	}

	static void n_Signer_reset_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.Signer_reset (p0);
	}
#pragma warning restore 0169

	/// <summary>
	/// Another (J)V call. Any effect lies on the Java side.
	/// </summary>
	[Register ("signer_reset", "(J)V", "GetSigner_reset_JHandler")]
	public unsafe virtual void Signer_reset (long p0)
	{
		const string __id = "signer_reset.(J)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Delegate supplier for signer_setHash. It takes the long and a Hash object reference.
	/// </summary>
	static Delegate GetSigner_setHash_JLcom_galvivo_crypto_foundation_Hash_Handler ()
	{
		if (cb_signer_setHash_JLcom_galvivo_crypto_foundation_Hash_ == null)
			cb_signer_setHash_JLcom_galvivo_crypto_foundation_Hash_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Signer_setHash_JLcom_galvivo_crypto_foundation_Hash_);
		return cb_signer_setHash_JLcom_galvivo_crypto_foundation_Hash_;
	}

	static void n_Signer_setHash_JLcom_galvivo_crypto_foundation_Hash_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Wraps the borrowed Hash handle as an IHash without taking ownership, because the Java
		// caller keeps its reference.
		global::Com.Galvivo.Crypto.Foundation.IHash p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IHash> (native_p1, JniHandleOwnership.DoNotTransfer);
		__this.Signer_setHash (p0, p1);
	}
#pragma warning restore 0169

	/// <summary>
	/// The Java parameter type is Hash, which is bound here as the interface IHash.
	/// </summary>
	[Register ("signer_setHash", "(JLcom/galvivo/crypto/foundation/Hash;)V", "GetSigner_setHash_JLcom_galvivo_crypto_foundation_Hash_Handler")]
	public unsafe virtual void Signer_setHash (long p0, global::Com.Galvivo.Crypto.Foundation.IHash p1)
	{
		const string __id = "signer_setHash.(JLcom/galvivo/crypto/foundation/Hash;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			// A null p1 is sent as a zero handle, which Java sees as null. Otherwise the cast to
			// Java.Lang.Object exposes the handle, and an IHash whose object does not derive from
			// it throws InvalidCastException here.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the p1 wrapper alive until Java returns. Otherwise it could be collected and
			// its handle freed while Java is still using it.
			global::System.GC.KeepAlive (p1);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Delegate supplier for signer_setRandom.
	/// </summary>
	static Delegate GetSigner_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler ()
	{
		if (cb_signer_setRandom_JLcom_galvivo_crypto_foundation_Random_ == null)
			cb_signer_setRandom_JLcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Signer_setRandom_JLcom_galvivo_crypto_foundation_Random_);
		return cb_signer_setRandom_JLcom_galvivo_crypto_foundation_Random_;
	}

	static void n_Signer_setRandom_JLcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Wraps the borrowed Random handle as IRandom, leaving ownership with the caller.
		global::Com.Galvivo.Crypto.Foundation.IRandom p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, JniHandleOwnership.DoNotTransfer);
		__this.Signer_setRandom (p0, p1);
	}
#pragma warning restore 0169

	/// <summary>
	/// Follows the pattern of Signer_setHash: long plus an object, no result.
	/// </summary>
	[Register ("signer_setRandom", "(JLcom/galvivo/crypto/foundation/Random;)V", "GetSigner_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler")]
	public unsafe virtual void Signer_setRandom (long p0, global::Com.Galvivo.Crypto.Foundation.IRandom p1)
	{
		const string __id = "signer_setRandom.(JLcom/galvivo/crypto/foundation/Random;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			// A null generator becomes a Java null, and any other value must be a Java.Lang.Object
			// for the cast to succeed.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (p1);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Delegate supplier for signer_sign. It takes an object and returns an array, so it uses the
	/// PPJL_L marshal type.
	/// </summary>
	static Delegate GetSigner_sign_JLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
	{
		if (cb_signer_sign_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
			cb_signer_sign_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Signer_sign_JLcom_galvivo_crypto_foundation_PrivateKey_);
		return cb_signer_sign_JLcom_galvivo_crypto_foundation_PrivateKey_;
	}

	static IntPtr n_Signer_sign_JLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
		// The override's managed byte[] is copied into a new Java array, which becomes the Java
		// return value.
		return global::Android.Runtime.JNIEnv.NewArray (__this.Signer_sign (p0, p1));
	}
#pragma warning restore 0169

	/// <summary>
	/// The descriptor takes a long and a PrivateKey and returns a Java byte array.
	/// </summary>
	[Register ("signer_sign", "(JLcom/galvivo/crypto/foundation/PrivateKey;)[B", "GetSigner_sign_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
	public unsafe virtual byte[] Signer_sign (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1)
	{
		const string __id = "signer_sign.(JLcom/galvivo/crypto/foundation/PrivateKey;)[B";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The returned local reference is kept in __rm so that the next line can convert it
			// and transfer its ownership.
			global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Copies the Java bytes into a managed byte[] and releases the local reference.
			return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		} finally {
			// Keeps the key wrapper and its handle valid for the whole Java call.
			global::System.GC.KeepAlive (p1);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Delegate supplier for signer_signatureLen. The _I marshal type matches its int result.
	/// </summary>
	static Delegate GetSigner_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
	{
		if (cb_signer_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
			cb_signer_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_Signer_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_);
		return cb_signer_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_;
	}

	static int n_Signer_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
	{
		global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
		// The int from the override goes straight back to Java. No reference handling is needed
		// for the result.
		return __this.Signer_signatureLen (p0, p1);
	}
#pragma warning restore 0169

	/// <summary>
	/// Descriptor ending in I: the same inputs as signer_sign, but the result is a Java int, not
	/// the array.
	/// </summary>
	[Register ("signer_signatureLen", "(JLcom/galvivo/crypto/foundation/PrivateKey;)I", "GetSigner_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
	public unsafe virtual int Signer_signatureLen (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1)
	{
		const string __id = "signer_signatureLen.(JLcom/galvivo/crypto/foundation/PrivateKey;)I";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Only the key argument holds a reference, which is why just p1 needs KeepAlive below.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (p1);
		}
	}
}
}
