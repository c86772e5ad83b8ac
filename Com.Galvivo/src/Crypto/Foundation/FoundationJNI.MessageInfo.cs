/*
 * Connects managed code with a set of Java instance methods on FoundationJNI, most of which take a
 * long as their first argument and pass it through unchanged. Most Java methods here have three
 * parts: a public virtual method that packs its arguments into a JniArgumentValue buffer and calls
 * the Java method by name and JNI signature; a static n_ callback that Java reaches when it calls
 * the method on a managed instance; and a Get…Handler method that builds the delegate wrapping
 * that callback once and caches it. The Register attribute on each public method ties the Java
 * name and signature to its handler's name, which is how the runtime finds the callback. Byte
 * arrays are copied across in both directions around each call, so writes made on either side
 * reach the other side's array.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/FoundationJNI", DoNotGenerateAcw=true)]
	public partial class FoundationJNI : global::Java.Lang.Object {
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate Java uses to call n_MessageInfoEditor_unlock_…. It is built on the
		/// first request and stored in the cb_ field, so every later request returns that same
		/// delegate instead of wrapping the callback again.
		/// </summary>
		static Delegate GetMessageInfoEditor_unlock_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			// The null test is what makes creation lazy. The cast to _JniMarshal_PPJLL_V fixes the
			// native shape: env pointer, this pointer, a long, two object references, and no
			// return value.
			if (cb_messageInfoEditor_unlock_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_messageInfoEditor_unlock_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLL_V) n_MessageInfoEditor_unlock_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_);
			// Once the delegate is created, this returns the cached instance, so the wrapper is
			// built only once per process.
			return cb_messageInfoEditor_unlock_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Runs when Java calls messageInfoEditor_unlock on an object backed by a managed instance.
		/// Every incoming JNI reference is borrowed (DoNotTransfer), so none is released here and
		/// the Java caller keeps ownership.
		/// </summary>
		static void n_MessageInfoEditor_unlock_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Looks up the managed peer for the Java this pointer. A managed subclass instance
			// comes back as that subclass, so its override is the one invoked.
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java byte[] into a new managed array. The managed method
			// therefore works on a copy, and its writes do not reach Java until the copy-back
			// below.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Wraps the key reference as IPrivateKey without taking ownership of the reference.
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			// This is a virtual call, so an override of MessageInfoEditor_unlock in a managed
			// subclass runs here rather than the base method that calls back into Java.
			__this.MessageInfoEditor_unlock (p0, p1, p2);
			// Writes the managed bytes back into the Java array, so the Java caller sees any
			// change the managed method made. This is skipped when Java passed a null array,
			// because there is nothing to write into.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoEditor_unlock' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='byte[]'] and parameter[3][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("messageInfoEditor_unlock", "(J[BLcom/galvivo/crypto/foundation/PrivateKey;)V", "GetMessageInfoEditor_unlock_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe void MessageInfoEditor_unlock (long p0, byte[] p1, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p2)
		{
			// The name plus JNI signature is the lookup key. J is the long, [B the byte array, the
			// L…; part the PrivateKey reference, and V the void return. It must match the Java
			// declaration exactly, or the method cannot be found.
			const string __id = "messageInfoEditor_unlock.(J[BLcom/galvivo/crypto/foundation/PrivateKey;)V";
			// Creates a Java byte[] holding a copy of p1. This local reference is the one handed
			// to Java, and it is released in the finally block.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				// Three argument slots live on the stack in Java parameter order. They need no
				// heap allocation and vanish when the method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// A null key is sent as a Java null. Otherwise the key must be a Java.Lang.Object
				// at runtime, because this cast throws InvalidCastException for any other
				// IPrivateKey implementation.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Calls the Java method with the packed arguments. Any Java exception surfaces
				// here, after which the finally block still runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The finally block runs even when the Java call throws. This keeps the local
				// array reference from leaking and still copies back whatever Java wrote before
				// failing.
				if (p1 != null) {
					// Copies Java-side writes into the caller's p1 in place. For example, if Java
					// overwrote the first four bytes, p1[0] to p1[3] now hold those values, and
					// the caller's reference to p1 is unchanged.
					JNIEnv.CopyArray (native_p1, p1);
					// This must come after the copy, because the reference is no longer valid once
					// deleted.
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps p1 and p2 reachable until the Java call has returned. Without this, the
				// garbage collector could collect p2 early and free the handle Java is still
				// using.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as the unlock handler, here for the unpack callback, whose native
		/// shape is a long and a byte array with no return value.
		/// </summary>
		static Delegate GetMessageInfoEditor_unpack_JarrayBHandler ()
		{
			// The shape _JniMarshal_PPJL_V has one object slot fewer than unlock, since unpack
			// takes no key.
			if (cb_messageInfoEditor_unpack_JarrayB == null)
				cb_messageInfoEditor_unpack_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_MessageInfoEditor_unpack_JarrayB);
			return cb_messageInfoEditor_unpack_JarrayB;
		}

		/// <summary>
		/// Java-to-managed path for messageInfoEditor_unpack: copy the Java array into a managed
		/// one, run the managed method, then write the managed contents back.
		/// </summary>
		static void n_MessageInfoEditor_unpack_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed method sees a snapshot of the Java bytes taken at this moment.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Virtual dispatch lets a managed override of MessageInfoEditor_unpack handle the
			// call.
			__this.MessageInfoEditor_unpack (p0, p1);
			// Without this copy-back, changes the managed override made to p1 would be lost to the
			// Java caller.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoEditor_unpack' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
		[Register ("messageInfoEditor_unpack", "(J[B)V", "GetMessageInfoEditor_unpack_JarrayBHandler")]
		public virtual unsafe void MessageInfoEditor_unpack (long p0, byte[] p1)
		{
			// Signature (J[B)V: a long and a byte array, with no return value.
			const string __id = "messageInfoEditor_unpack.(J[B)V";
			// The Java array built here is a copy of p1. Writes Java makes to it only reach p1
			// through the copy in the finally block.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				// Two slots, in Java parameter order: the long, then the array reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// Invokes the Java method. An exception here skips nothing in the cleanup below.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// When p1 is null there is no array to copy into or reference to delete.
				if (p1 != null) {
					// Copy first, then delete: reversing these would read from a freed reference.
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Only p1 needs keeping alive, since unpack has no object argument.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the callback delegate for footer close, whose shape is one long in and nothing
		/// out.
		/// </summary>
		static Delegate GetMessageInfoFooter_close_JHandler ()
		{
			if (cb_messageInfoFooter_close_J == null)
				cb_messageInfoFooter_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_MessageInfoFooter_close_J);
			return cb_messageInfoFooter_close_J;
		}

		/// <summary>
		/// Only the long is forwarded, so there are no references to convert or release.
		/// </summary>
		static void n_MessageInfoFooter_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MessageInfoFooter_close (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoFooter_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfoFooter_close", "(J)V", "GetMessageInfoFooter_close_JHandler")]
		public virtual unsafe void MessageInfoFooter_close (long p0)
		{
			// Signature (J)V: one long, void.
			const string __id = "messageInfoFooter_close.(J)V";
			// No arrays or objects are passed, so this call needs no try/finally or KeepAlive; p0
			// travels as a plain Java long.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PPJ_Z shape means a long in and a Java boolean out.
		/// </summary>
		static Delegate GetMessageInfoFooter_hasSignerInfos_JHandler ()
		{
			if (cb_messageInfoFooter_hasSignerInfos_J == null)
				cb_messageInfoFooter_hasSignerInfos_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_Z) n_MessageInfoFooter_hasSignerInfos_J);
			return cb_messageInfoFooter_hasSignerInfos_J;
		}

		/// <summary>
		/// The managed bool result is returned straight to Java as its boolean.
		/// </summary>
		static bool n_MessageInfoFooter_hasSignerInfos_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MessageInfoFooter_hasSignerInfos (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoFooter_hasSignerInfos' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfoFooter_hasSignerInfos", "(J)Z", "GetMessageInfoFooter_hasSignerInfos_JHandler")]
		public virtual unsafe bool MessageInfoFooter_hasSignerInfos (long p0)
		{
			// Signature (J)Z: a long in, a boolean result.
			const string __id = "messageInfoFooter_hasSignerInfos.(J)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// InvokeVirtualBooleanMethod converts the Java boolean result to bool.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the parameterless footer-creation callback, whose shape returns
		/// a long.
		/// </summary>
		static Delegate GetMessageInfoFooter_newHandler ()
		{
			if (cb_messageInfoFooter_new == null)
				cb_messageInfoFooter_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_MessageInfoFooter_new);
			return cb_messageInfoFooter_new;
		}

		/// <summary>
		/// Takes no arguments beyond env and this, and hands the managed method's long back to Java
		/// as the J result.
		/// </summary>
		static long n_MessageInfoFooter_new (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MessageInfoFooter_new ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoFooter_new' and count(parameter)=0]"
		[Register ("messageInfoFooter_new", "()J", "GetMessageInfoFooter_newHandler")]
		public virtual unsafe long MessageInfoFooter_new ()
		{
			// Signature ()J: no parameters, long result.
			const string __id = "messageInfoFooter_new.()J";
			// With no parameters, null is passed in place of an argument buffer, and the Java long
			// is returned unchanged.
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the footer digest callback: a long in, an object reference (the
		/// array) out.
		/// </summary>
		static Delegate GetMessageInfoFooter_signerDigest_JHandler ()
		{
			if (cb_messageInfoFooter_signerDigest_J == null)
				cb_messageInfoFooter_signerDigest_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_MessageInfoFooter_signerDigest_J);
			return cb_messageInfoFooter_signerDigest_J;
		}

		/// <summary>
		/// Returns a JNI reference, because Java expects a byte[] object, not managed memory.
		/// </summary>
		static IntPtr n_MessageInfoFooter_signerDigest_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed byte[] is copied into a new Java array, and that array's local reference
			// is returned to Java as the result.
			return JNIEnv.NewArray (__this.MessageInfoFooter_signerDigest (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoFooter_signerDigest' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfoFooter_signerDigest", "(J)[B", "GetMessageInfoFooter_signerDigest_JHandler")]
		public virtual unsafe byte[] MessageInfoFooter_signerDigest (long p0)
		{
			// Signature (J)[B: a long in, a byte array out.
			const string __id = "messageInfoFooter_signerDigest.(J)[B";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The returned Java array is copied into a new managed byte[]. With TransferLocalRef,
			// GetArray takes ownership of the local reference and releases it, so the caller has
			// nothing to free.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the footer hash algorithm callback, which returns an object
		/// reference.
		/// </summary>
		static Delegate GetMessageInfoFooter_signerHashAlgInfo_JHandler ()
		{
			if (cb_messageInfoFooter_signerHashAlgInfo_J == null)
				cb_messageInfoFooter_signerHashAlgInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_MessageInfoFooter_signerHashAlgInfo_J);
			return cb_messageInfoFooter_signerHashAlgInfo_J;
		}

		/// <summary>
		/// Java receives the result as a local reference created from the managed object.
		/// </summary>
		static IntPtr n_MessageInfoFooter_signerHashAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed IAlgInfo into a local JNI reference that Java can
			// receive as an AlgInfo.
			return JNIEnv.ToLocalJniHandle (__this.MessageInfoFooter_signerHashAlgInfo (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoFooter_signerHashAlgInfo' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfoFooter_signerHashAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetMessageInfoFooter_signerHashAlgInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo MessageInfoFooter_signerHashAlgInfo (long p0)
		{
			// The return type in the signature is the Java interface AlgInfo, matching the managed
			// IAlgInfo.
			const string __id = "messageInfoFooter_signerHashAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// GetObject wraps the returned reference in a managed peer typed as IAlgInfo.
			// TransferLocalRef hands it ownership of the local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the signer list callback.
		/// </summary>
		static Delegate GetMessageInfoFooter_signerInfos_JHandler ()
		{
			if (cb_messageInfoFooter_signerInfos_J == null)
				cb_messageInfoFooter_signerInfos_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_MessageInfoFooter_signerInfos_J);
			return cb_messageInfoFooter_signerInfos_J;
		}

		/// <summary>
		/// Same return path as the hash algorithm callback, for a SignerInfoList result.
		/// </summary>
		static IntPtr n_MessageInfoFooter_signerInfos_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed SignerInfoList goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.MessageInfoFooter_signerInfos (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoFooter_signerInfos' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfoFooter_signerInfos", "(J)Lcom/galvivo/crypto/foundation/SignerInfoList;", "GetMessageInfoFooter_signerInfos_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.SignerInfoList MessageInfoFooter_signerInfos (long p0)
		{
			// Signature (J)L…SignerInfoList;: a long in, a SignerInfoList object out.
			const string __id = "messageInfoFooter_signerInfos.(J)Lcom/galvivo/crypto/foundation/SignerInfoList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The result is wrapped as SignerInfoList, and the wrapper owns the transferred local
			// reference.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.SignerInfoList> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the cipher KDF algorithm callback.
		/// </summary>
		static Delegate GetMessageInfo_cipherKdfAlgInfo_JHandler ()
		{
			if (cb_messageInfo_cipherKdfAlgInfo_J == null)
				cb_messageInfo_cipherKdfAlgInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_MessageInfo_cipherKdfAlgInfo_J);
			return cb_messageInfo_cipherKdfAlgInfo_J;
		}

		/// <summary>
		/// Converts the managed IAlgInfo result back into a JNI reference for Java.
		/// </summary>
		static IntPtr n_MessageInfo_cipherKdfAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A managed override's result is what Java receives here.
			return JNIEnv.ToLocalJniHandle (__this.MessageInfo_cipherKdfAlgInfo (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfo_cipherKdfAlgInfo' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfo_cipherKdfAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetMessageInfo_cipherKdfAlgInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo MessageInfo_cipherKdfAlgInfo (long p0)
		{
			// Returns an AlgInfo, like the footer hash algorithm call, but through a different
			// Java method.
			const string __id = "messageInfo_cipherKdfAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Wraps the Java result as IAlgInfo and takes ownership of its local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the cipher padding algorithm callback.
		/// </summary>
		static Delegate GetMessageInfo_cipherPaddingAlgInfo_JHandler ()
		{
			if (cb_messageInfo_cipherPaddingAlgInfo_J == null)
				cb_messageInfo_cipherPaddingAlgInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_MessageInfo_cipherPaddingAlgInfo_J);
			return cb_messageInfo_cipherPaddingAlgInfo_J;
		}

		/// <summary>
		/// Same pattern as the cipher KDF callback, for the padding algorithm.
		/// </summary>
		static IntPtr n_MessageInfo_cipherPaddingAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The returned local reference is owned by the Java caller once this returns.
			return JNIEnv.ToLocalJniHandle (__this.MessageInfo_cipherPaddingAlgInfo (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfo_cipherPaddingAlgInfo' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfo_cipherPaddingAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetMessageInfo_cipherPaddingAlgInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo MessageInfo_cipherPaddingAlgInfo (long p0)
		{
			// Signature (J)L…AlgInfo;: long in, AlgInfo out.
			const string __id = "messageInfo_cipherPaddingAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The local reference from Java is transferred to the managed wrapper rather than
			// copied.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the clear callback, which has the same long-in, void-out shape
		/// as footer close.
		/// </summary>
		static Delegate GetMessageInfo_clear_JHandler ()
		{
			if (cb_messageInfo_clear_J == null)
				cb_messageInfo_clear_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_MessageInfo_clear_J);
			return cb_messageInfo_clear_J;
		}

		/// <summary>
		/// Forwards the long to the managed method and returns nothing.
		/// </summary>
		static void n_MessageInfo_clear_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MessageInfo_clear (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfo_clear' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfo_clear", "(J)V", "GetMessageInfo_clear_JHandler")]
		public virtual unsafe void MessageInfo_clear (long p0)
		{
			// Signature (J)V.
			const string __id = "messageInfo_clear.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// No references are created, so nothing needs releasing after the call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the close callback.
		/// </summary>
		static Delegate GetMessageInfo_close_JHandler ()
		{
			if (cb_messageInfo_close_J == null)
				cb_messageInfo_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_MessageInfo_close_J);
			return cb_messageInfo_close_J;
		}

		/// <summary>
		/// Same shape as clear: the long passes through and no value comes back.
		/// </summary>
		static void n_MessageInfo_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MessageInfo_close (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfo_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfo_close", "(J)V", "GetMessageInfo_close_JHandler")]
		public virtual unsafe void MessageInfo_close (long p0)
		{
			// Signature (J)V, identical in form to clear but naming a different Java method.
			const string __id = "messageInfo_close.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Invokes close on the Java side with the long unchanged.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the custom params callback.
		/// </summary>
		static Delegate GetMessageInfo_customParams_JHandler ()
		{
			if (cb_messageInfo_customParams_J == null)
				cb_messageInfo_customParams_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_MessageInfo_customParams_J);
			return cb_messageInfo_customParams_J;
		}

		/// <summary>
		/// The MessageInfoCustomParams result goes back to Java as a local reference.
		/// </summary>
		static IntPtr n_MessageInfo_customParams_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MessageInfo_customParams (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfo_customParams' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfo_customParams", "(J)Lcom/galvivo/crypto/foundation/MessageInfoCustomParams;", "GetMessageInfo_customParams_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.MessageInfoCustomParams MessageInfo_customParams (long p0)
		{
			// Signature (J)L…MessageInfoCustomParams;: long in, object out.
			const string __id = "messageInfo_customParams.(J)Lcom/galvivo/crypto/foundation/MessageInfoCustomParams;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The Java result is wrapped as MessageInfoCustomParams, and the wrapper takes the
			// local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.MessageInfoCustomParams> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the data encryption algorithm callback.
		/// </summary>
		static Delegate GetMessageInfo_dataEncryptionAlgInfo_JHandler ()
		{
			if (cb_messageInfo_dataEncryptionAlgInfo_J == null)
				cb_messageInfo_dataEncryptionAlgInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_MessageInfo_dataEncryptionAlgInfo_J);
			return cb_messageInfo_dataEncryptionAlgInfo_J;
		}

		/// <summary>
		/// Same return path as the other AlgInfo callbacks.
		/// </summary>
		static IntPtr n_MessageInfo_dataEncryptionAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MessageInfo_dataEncryptionAlgInfo (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfo_dataEncryptionAlgInfo' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfo_dataEncryptionAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetMessageInfo_dataEncryptionAlgInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo MessageInfo_dataEncryptionAlgInfo (long p0)
		{
			// Another (J)L…AlgInfo; method, distinguished from the others only by its name.
			const string __id = "messageInfo_dataEncryptionAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Ownership of the returned local reference moves to the IAlgInfo wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the footer info callback.
		/// </summary>
		static Delegate GetMessageInfo_footerInfo_JHandler ()
		{
			if (cb_messageInfo_footerInfo_J == null)
				cb_messageInfo_footerInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_MessageInfo_footerInfo_J);
			return cb_messageInfo_footerInfo_J;
		}

		/// <summary>
		/// Returns the managed FooterInfo to Java as a local reference.
		/// </summary>
		static IntPtr n_MessageInfo_footerInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MessageInfo_footerInfo (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfo_footerInfo' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfo_footerInfo", "(J)Lcom/galvivo/crypto/foundation/FooterInfo;", "GetMessageInfo_footerInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.FooterInfo MessageInfo_footerInfo (long p0)
		{
			// Signature (J)L…FooterInfo;: long in, FooterInfo out.
			const string __id = "messageInfo_footerInfo.(J)Lcom/galvivo/crypto/foundation/FooterInfo;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The result is wrapped as FooterInfo, taking over the local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FooterInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the boolean cipher KDF check.
		/// </summary>
		static Delegate GetMessageInfo_hasCipherKdfAlgInfo_JHandler ()
		{
			if (cb_messageInfo_hasCipherKdfAlgInfo_J == null)
				cb_messageInfo_hasCipherKdfAlgInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_Z) n_MessageInfo_hasCipherKdfAlgInfo_J);
			return cb_messageInfo_hasCipherKdfAlgInfo_J;
		}

		/// <summary>
		/// Passes the long in and returns the managed bool as the Java boolean.
		/// </summary>
		static bool n_MessageInfo_hasCipherKdfAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MessageInfo_hasCipherKdfAlgInfo (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfo_hasCipherKdfAlgInfo' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfo_hasCipherKdfAlgInfo", "(J)Z", "GetMessageInfo_hasCipherKdfAlgInfo_JHandler")]
		public virtual unsafe bool MessageInfo_hasCipherKdfAlgInfo (long p0)
		{
			// Signature (J)Z, the same shape as the footer signer check.
			const string __id = "messageInfo_hasCipherKdfAlgInfo.(J)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Returns the Java boolean converted to bool.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the boolean cipher padding check.
		/// </summary>
		static Delegate GetMessageInfo_hasCipherPaddingAlgInfo_JHandler ()
		{
			if (cb_messageInfo_hasCipherPaddingAlgInfo_J == null)
				cb_messageInfo_hasCipherPaddingAlgInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_Z) n_MessageInfo_hasCipherPaddingAlgInfo_J);
			return cb_messageInfo_hasCipherPaddingAlgInfo_J;
		}

		/// <summary>
		/// The managed override's bool result goes straight back to Java.
		/// </summary>
		static bool n_MessageInfo_hasCipherPaddingAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MessageInfo_hasCipherPaddingAlgInfo (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfo_hasCipherPaddingAlgInfo' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfo_hasCipherPaddingAlgInfo", "(J)Z", "GetMessageInfo_hasCipherPaddingAlgInfo_JHandler")]
		public virtual unsafe bool MessageInfo_hasCipherPaddingAlgInfo (long p0)
		{
			// Signature (J)Z.
			const string __id = "messageInfo_hasCipherPaddingAlgInfo.(J)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Same boolean invocation as the other has… methods, naming a different Java method.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the boolean custom params check.
		/// </summary>
		static Delegate GetMessageInfo_hasCustomParams_JHandler ()
		{
			if (cb_messageInfo_hasCustomParams_J == null)
				cb_messageInfo_hasCustomParams_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_Z) n_MessageInfo_hasCustomParams_J);
			return cb_messageInfo_hasCustomParams_J;
		}

		/// <summary>
		/// Long in, bool out, with no references to manage.
		/// </summary>
		static bool n_MessageInfo_hasCustomParams_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MessageInfo_hasCustomParams (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfo_hasCustomParams' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfo_hasCustomParams", "(J)Z", "GetMessageInfo_hasCustomParams_JHandler")]
		public virtual unsafe bool MessageInfo_hasCustomParams (long p0)
		{
			// Signature (J)Z.
			const string __id = "messageInfo_hasCustomParams.(J)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Converts the Java boolean result to bool for the caller.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the boolean footer info check.
		/// </summary>
		static Delegate GetMessageInfo_hasFooterInfo_JHandler ()
		{
			if (cb_messageInfo_hasFooterInfo_J == null)
				cb_messageInfo_hasFooterInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_Z) n_MessageInfo_hasFooterInfo_J);
			return cb_messageInfo_hasFooterInfo_J;
		}

		/// <summary>
		/// Passes the long through and returns the managed bool to Java.
		/// </summary>
		static bool n_MessageInfo_hasFooterInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MessageInfo_hasFooterInfo (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfo_hasFooterInfo' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfo_hasFooterInfo", "(J)Z", "GetMessageInfo_hasFooterInfo_JHandler")]
		public virtual unsafe bool MessageInfo_hasFooterInfo (long p0)
		{
			// Signature (J)Z.
			const string __id = "messageInfo_hasFooterInfo.(J)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Returns the Java boolean as bool; nothing needs cleanup, since only a long was
			// passed.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the key recipient list callback, which returns an object
		/// reference.
		/// </summary>
		static Delegate GetMessageInfo_keyRecipientInfoList_JHandler ()
		{
			if (cb_messageInfo_keyRecipientInfoList_J == null)
				cb_messageInfo_keyRecipientInfoList_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_MessageInfo_keyRecipientInfoList_J);
			return cb_messageInfo_keyRecipientInfoList_J;
		}

		/// <summary>
		/// Called from Java for messageInfo_keyRecipientInfoList on a managed instance. The peer is
		/// borrowed, not owned.
		/// </summary>
		static IntPtr n_MessageInfo_keyRecipientInfoList_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed method's result to a new local JNI reference, which becomes the
			// Java return value.
			return JNIEnv.ToLocalJniHandle (__this.MessageInfo_keyRecipientInfoList (p0));
		}
#pragma warning restore 0169
	}
}
