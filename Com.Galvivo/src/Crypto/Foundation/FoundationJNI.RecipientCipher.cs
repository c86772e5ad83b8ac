/*
 * Lets managed code call the recipientCipher_ Java methods of FoundationJNI, and lets Java calls
 * reach managed overrides of them. Each Java method has three members here: a static handler
 * getter that builds and caches a marshalling delegate, a static n_ callback that turns raw JNI
 * pointers into managed objects and calls the virtual method, and the public virtual method, which
 * packs its arguments into JNI values and invokes the Java method by name and signature. Every
 * Java method here takes a long first argument except recipientCipher_new, which takes none and
 * returns a long; the long is passed through unchanged. Byte arrays cross the boundary as copies,
 * with changes copied back after the call. Returned references are taken over by the wrapper, so
 * callers never release them.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Com.Galvivo.Crypto.Foundation;
using Java.Interop;
using Java.Lang;

namespace Com.Galvivo.Crypto.Foundation
{

	public partial class FoundationJNI : global::Java.Lang.Object {

#pragma warning disable 0169
		/// <summary>
		/// The Register attribute below names this getter as its third argument, so the runtime
		/// reaches it by name when it binds the Java method recipientCipher_clearSigners to managed
		/// code.
		/// </summary>
		static Delegate GetRecipientCipher_clearSigners_JHandler ()
		{
			// The delegate is created on first request and kept in a static field, so later
			// requests reuse the same instance. The _JniMarshal_PPJ_V cast fixes its native shape
			// to match n_RecipientCipher_clearSigners_J: the two JNI pointers, one long, and no
			// return value.
			if (cb_recipientCipher_clearSigners_J == null)
				cb_recipientCipher_clearSigners_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_RecipientCipher_clearSigners_J);
			return cb_recipientCipher_clearSigners_J;
		}

		/// <summary>
		/// Runs when Java invokes recipientCipher_clearSigners on an object whose managed type
		/// overrides the method. jnienv and native__this are raw JNI pointers, and p0 arrives as a
		/// plain long with no conversion.
		/// </summary>
		static void n_RecipientCipher_clearSigners_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// DoNotTransfer borrows the incoming reference, which belongs to the JNI call frame
			// and must not be deleted here. GetObject returns the managed peer for it.
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual dispatch runs the managed override, completing the Java-to-managed path.
			__this.RecipientCipher_clearSigners (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='recipientCipher_clearSigners' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("recipientCipher_clearSigners", "(J)V", "GetRecipientCipher_clearSigners_JHandler")]
		public virtual unsafe void RecipientCipher_clearSigners (long p0)
		{
			// The argument block lives on the stack and is valid only during this call. Its length
			// must equal the parameter count of the JNI signature, which is one here.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// The Java method is found by the string name.signature, where (J)V means one long and
			// a void return. The string must match the Java declaration exactly, or the method
			// lookup fails at runtime.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("recipientCipher_clearSigners.(J)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Same cached-delegate pattern as the other handlers, here for recipientCipher_close.
		/// </summary>
		static Delegate GetRecipientCipher_close_JHandler ()
		{
			if (cb_recipientCipher_close_J == null)
				cb_recipientCipher_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_RecipientCipher_close_J);
			return cb_recipientCipher_close_J;
		}

		/// <summary>
		/// Java-to-managed entry for recipientCipher_close; the long is forwarded as is.
		/// </summary>
		static void n_RecipientCipher_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RecipientCipher_close (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='recipientCipher_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("recipientCipher_close", "(J)V", "GetRecipientCipher_close_JHandler")]
		public virtual unsafe void RecipientCipher_close (long p0)
		{
			// One slot, because the signature (J)V declares a single long.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("recipientCipher_close.(J)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPJ_L gives this callback an object-reference return in place of void.
		/// </summary>
		static Delegate GetRecipientCipher_customParams_JHandler ()
		{
			if (cb_recipientCipher_customParams_J == null)
				cb_recipientCipher_customParams_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_RecipientCipher_customParams_J);
			return cb_recipientCipher_customParams_J;
		}

		/// <summary>
		/// Returns a raw JNI reference rather than a managed object, because Java receives the
		/// result.
		/// </summary>
		static IntPtr n_RecipientCipher_customParams_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a new local reference to the Java peer of the managed
			// result. Ownership then belongs to the JNI frame, not to this method.
			return JNIEnv.ToLocalJniHandle (__this.RecipientCipher_customParams (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='recipientCipher_customParams' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("recipientCipher_customParams", "(J)Lcom/galvivo/crypto/foundation/MessageInfoCustomParams;", "GetRecipientCipher_customParams_JHandler")]
		public virtual unsafe MessageInfoCustomParams RecipientCipher_customParams (long p0)
		{
			// One long argument, matching the signature (J) followed by the
			// MessageInfoCustomParams return type.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// TransferLocalRef hands the returned local reference to GetObject, which keeps its
			// own reference to the peer and frees the local one, so callers have nothing to
			// release. A Java null comes back as a null handle and gives null; the ! only affects
			// nullable analysis.
			return global::Java.Lang.Object.GetObject<MessageInfoCustomParams> (_members.InstanceMethods.InvokeVirtualObjectMethod ("recipientCipher_customParams.(J)Lcom/galvivo/crypto/foundation/MessageInfoCustomParams;", this, __args).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// The shape _JniMarshal_PPJI_I adds an int parameter and an int return to the two JNI
		/// pointers and the long.
		/// </summary>
		static Delegate GetRecipientCipher_decryptionOutLen_JIHandler ()
		{
			if (cb_recipientCipher_decryptionOutLen_JI == null)
				cb_recipientCipher_decryptionOutLen_JI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJI_I) n_RecipientCipher_decryptionOutLen_JI);
			return cb_recipientCipher_decryptionOutLen_JI;
		}

		/// <summary>
		/// A Java int and a C# int are both 32 bits, so p1 and the result need no conversion.
		/// </summary>
		static int n_RecipientCipher_decryptionOutLen_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RecipientCipher_decryptionOutLen (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='recipientCipher_decryptionOutLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
		[Register ("recipientCipher_decryptionOutLen", "(JI)I", "GetRecipientCipher_decryptionOutLen_JIHandler")]
		public virtual unsafe int RecipientCipher_decryptionOutLen (long p0, int p1)
		{
			// Two slots for (JI)I. The long fills slot 0 and the int fills slot 1, in declaration
			// order; swapping them would pass the values to the wrong Java parameters.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			// The int comes back by value, so there is no reference to release. For example, a
			// Java return of 48 is returned here as 48.
			int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("recipientCipher_decryptionOutLen.(JI)I", this, __args);
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached handler for recipientCipher_encryptionOutLen, with the same long-plus-int shape
		/// as the decryption variant.
		/// </summary>
		static Delegate GetRecipientCipher_encryptionOutLen_JIHandler ()
		{
			if (cb_recipientCipher_encryptionOutLen_JI == null)
				cb_recipientCipher_encryptionOutLen_JI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJI_I) n_RecipientCipher_encryptionOutLen_JI);
			return cb_recipientCipher_encryptionOutLen_JI;
		}

		/// <summary>
		/// Forwards the long and the int, in order, to the managed override.
		/// </summary>
		static int n_RecipientCipher_encryptionOutLen_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RecipientCipher_encryptionOutLen (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='recipientCipher_encryptionOutLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
		[Register ("recipientCipher_encryptionOutLen", "(JI)I", "GetRecipientCipher_encryptionOutLen_JIHandler")]
		public virtual unsafe int RecipientCipher_encryptionOutLen (long p0, int p1)
		{
			// As with decryptionOutLen, the long goes first and the int second to match (JI)I.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			// InvokeVirtualInt32Method reads the Java int result directly.
			int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("recipientCipher_encryptionOutLen.(JI)I", this, __args);
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// The callback returns a byte array, so the delegate shape ends in L for an object
		/// reference.
		/// </summary>
		static Delegate GetRecipientCipher_finishDecryption_JHandler ()
		{
			if (cb_recipientCipher_finishDecryption_J == null)
				cb_recipientCipher_finishDecryption_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_RecipientCipher_finishDecryption_J);
			return cb_recipientCipher_finishDecryption_J;
		}

		/// <summary>
		/// The managed override returns a byte[], which Java expects as a Java array reference.
		/// </summary>
		static IntPtr n_RecipientCipher_finishDecryption_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewArray copies the managed result into a fresh Java byte array and returns its
			// local reference, which Java then owns.
			return JNIEnv.NewArray (__this.RecipientCipher_finishDecryption (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='recipientCipher_finishDecryption' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("recipientCipher_finishDecryption", "(J)[B", "GetRecipientCipher_finishDecryption_JHandler")]
		public virtual unsafe byte[] RecipientCipher_finishDecryption (long p0)
		{
			// (J)[B: one long in, a Java byte array out.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// GetArray copies the Java byte array into a new managed byte[], and TransferLocalRef
			// lets it delete the returned local reference afterwards. The managed result is
			// therefore detached from the Java array; writing to it has no effect on the Java
			// side.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("recipientCipher_finishDecryption.(J)[B", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached handler for recipientCipher_finishEncryption, with the same shape as
		/// finishDecryption.
		/// </summary>
		static Delegate GetRecipientCipher_finishEncryption_JHandler ()
		{
			if (cb_recipientCipher_finishEncryption_J == null)
				cb_recipientCipher_finishEncryption_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_RecipientCipher_finishEncryption_J);
			return cb_recipientCipher_finishEncryption_J;
		}

		/// <summary>
		/// Java-to-managed entry for recipientCipher_finishEncryption, mirroring finishDecryption.
		/// </summary>
		static IntPtr n_RecipientCipher_finishEncryption_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed byte[] result is copied into a new Java array for the caller.
			return JNIEnv.NewArray (__this.RecipientCipher_finishEncryption (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='recipientCipher_finishEncryption' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("recipientCipher_finishEncryption", "(J)[B", "GetRecipientCipher_finishEncryption_JHandler")]
		public virtual unsafe byte[] RecipientCipher_finishEncryption (long p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// The Java result is copied out and its local reference freed, as in finishDecryption.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("recipientCipher_finishEncryption.(J)[B", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPJL_Z: the two JNI pointers, a long, an object reference for the byte
		/// array, and a boolean return.
		/// </summary>
		static Delegate GetRecipientCipher_hasKeyRecipient_JarrayBHandler ()
		{
			if (cb_recipientCipher_hasKeyRecipient_JarrayB == null)
				cb_recipientCipher_hasKeyRecipient_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_Z) n_RecipientCipher_hasKeyRecipient_JarrayB);
			return cb_recipientCipher_hasKeyRecipient_JarrayB;
		}

		/// <summary>
		/// native_p1 is the caller's Java byte array, passed by reference as JNI does for arrays.
		/// </summary>
		static bool n_RecipientCipher_hasKeyRecipient_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The override gets a managed copy of the Java array. DoNotTransfer leaves native_p1
			// owned by the JNI frame.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.RecipientCipher_hasKeyRecipient (p0, p1);
			// Java arrays are shared by reference, so any changes the override makes to its copy
			// are written back into the Java array, and the Java caller sees them as it would in
			// Java. When Java passed null, p1 is null and nothing is copied.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='recipientCipher_hasKeyRecipient' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
		[Register ("recipientCipher_hasKeyRecipient", "(J[B)Z", "GetRecipientCipher_hasKeyRecipient_JarrayBHandler")]
		public virtual unsafe bool RecipientCipher_hasKeyRecipient (long p0, byte[] p1)
		{
			// The managed array is copied into a new Java array before the call, so Java works on
			// a copy, not on the managed buffer.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			// The try makes the copy-back and cleanup in finally run even when the Java call
			// throws.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				// (J[B)Z: a long and a byte array in, a boolean out.
				bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("recipientCipher_hasKeyRecipient.(J[B)Z", this, __args);
				return __ret;
			} finally {
				// After the call, the Java array's contents are copied back into p1 so that writes
				// made on the Java side appear in the caller's array; then the local reference is
				// freed. For a 32-byte p1, 32 bytes go over before the call and the same 32
				// positions are overwritten afterwards. Both steps run only when p1 is non-null.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// GC.KeepAlive keeps p1 reachable until the call and the copy-back have finished.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The shape ends in Z because the Java method returns a boolean.
		/// </summary>
		static Delegate GetRecipientCipher_isDataSigned_JHandler ()
		{
			if (cb_recipientCipher_isDataSigned_J == null)
				cb_recipientCipher_isDataSigned_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_Z) n_RecipientCipher_isDataSigned_J);
			return cb_recipientCipher_isDataSigned_J;
		}

		/// <summary>
		/// Only the long crosses from Java; the boolean result goes back through the delegate.
		/// </summary>
		static bool n_RecipientCipher_isDataSigned_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The override's bool is handed to Java as a JNI boolean by the delegate shape.
			return __this.RecipientCipher_isDataSigned (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='recipientCipher_isDataSigned' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("recipientCipher_isDataSigned", "(J)Z", "GetRecipientCipher_isDataSigned_JHandler")]
		public virtual unsafe bool RecipientCipher_isDataSigned (long p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// InvokeVirtualBooleanMethod converts the JNI boolean to a C# bool.
			bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("recipientCipher_isDataSigned.(J)Z", this, __args);
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached handler for recipientCipher_messageInfoFooterLen, which takes one long and
		/// returns an int.
		/// </summary>
		static Delegate GetRecipientCipher_messageInfoFooterLen_JHandler ()
		{
			if (cb_recipientCipher_messageInfoFooterLen_J == null)
				cb_recipientCipher_messageInfoFooterLen_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_RecipientCipher_messageInfoFooterLen_J);
			return cb_recipientCipher_messageInfoFooterLen_J;
		}

		/// <summary>
		/// The long is forwarded to the override, and its int is returned to Java unchanged.
		/// </summary>
		static int n_RecipientCipher_messageInfoFooterLen_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RecipientCipher_messageInfoFooterLen (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='recipientCipher_messageInfoFooterLen' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("recipientCipher_messageInfoFooterLen", "(J)I", "GetRecipientCipher_messageInfoFooterLen_JHandler")]
		public virtual unsafe int RecipientCipher_messageInfoFooterLen (long p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// (J)I: one long in, one int out, returned by value.
			int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("recipientCipher_messageInfoFooterLen.(J)I", this, __args);
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Same shape as the footer-length handler, here for recipientCipher_messageInfoLen.
		/// </summary>
		static Delegate GetRecipientCipher_messageInfoLen_JHandler ()
		{
			if (cb_recipientCipher_messageInfoLen_J == null)
				cb_recipientCipher_messageInfoLen_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_RecipientCipher_messageInfoLen_J);
			return cb_recipientCipher_messageInfoLen_J;
		}

		/// <summary>
		/// Java-to-managed entry for recipientCipher_messageInfoLen.
		/// </summary>
		static int n_RecipientCipher_messageInfoLen_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RecipientCipher_messageInfoLen (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='recipientCipher_messageInfoLen' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("recipientCipher_messageInfoLen", "(J)I", "GetRecipientCipher_messageInfoLen_JHandler")]
		public virtual unsafe int RecipientCipher_messageInfoLen (long p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// The result is returned as Java gave it, with no range check on the managed side.
			int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("recipientCipher_messageInfoLen.(J)I", this, __args);
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_J holds only the two JNI pointers and returns a long, since
		/// recipientCipher_new takes no arguments.
		/// </summary>
		static Delegate GetRecipientCipher_newHandler ()
		{
			if (cb_recipientCipher_new == null)
				cb_recipientCipher_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_RecipientCipher_new);
			return cb_recipientCipher_new;
		}

		/// <summary>
		/// Unlike every other callback in this class, there is no parameter to forward.
		/// </summary>
		static long n_RecipientCipher_new (IntPtr jnienv, IntPtr native__this)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The override's long goes back to Java unchanged.
			return __this.RecipientCipher_new ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='recipientCipher_new' and count(parameter)=0]"
		[Register ("recipientCipher_new", "()J", "GetRecipientCipher_newHandler")]
		public virtual unsafe long RecipientCipher_new ()
		{
			// With no parameters, no argument block is built and null is passed in its place. ()J
			// means no arguments and a long result, which is returned to the caller as is.
			long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("recipientCipher_new.()J", this, null);
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached handler for recipientCipher_packMessageInfo, which takes one long and returns a
		/// byte array.
		/// </summary>
		static Delegate GetRecipientCipher_packMessageInfo_JHandler ()
		{
			if (cb_recipientCipher_packMessageInfo_J == null)
				cb_recipientCipher_packMessageInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_RecipientCipher_packMessageInfo_J);
			return cb_recipientCipher_packMessageInfo_J;
		}

		/// <summary>
		/// Java-to-managed entry; the long goes in and a byte array comes back.
		/// </summary>
		static IntPtr n_RecipientCipher_packMessageInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is copied into a new Java array whose local reference Java then
			// owns.
			return JNIEnv.NewArray (__this.RecipientCipher_packMessageInfo (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='recipientCipher_packMessageInfo' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("recipientCipher_packMessageInfo", "(J)[B", "GetRecipientCipher_packMessageInfo_JHandler")]
		public virtual unsafe byte[] RecipientCipher_packMessageInfo (long p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// The Java byte array is copied into a managed byte[], and its local reference is
			// released after the copy.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("recipientCipher_packMessageInfo.(J)[B", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// Same byte-array-returning shape as packMessageInfo, here for the footer.
		/// </summary>
		static Delegate GetRecipientCipher_packMessageInfoFooter_JHandler ()
		{
			if (cb_recipientCipher_packMessageInfoFooter_J == null)
				cb_recipientCipher_packMessageInfoFooter_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_RecipientCipher_packMessageInfoFooter_J);
			return cb_recipientCipher_packMessageInfoFooter_J;
		}

		/// <summary>
		/// Java-to-managed entry for recipientCipher_packMessageInfoFooter.
		/// </summary>
		static IntPtr n_RecipientCipher_packMessageInfoFooter_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The result is copied into a fresh Java array before it is returned to Java.
			return JNIEnv.NewArray (__this.RecipientCipher_packMessageInfoFooter (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='recipientCipher_packMessageInfoFooter' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("recipientCipher_packMessageInfoFooter", "(J)[B", "GetRecipientCipher_packMessageInfoFooter_JHandler")]
		public virtual unsafe byte[] RecipientCipher_packMessageInfoFooter (long p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// Returns a managed copy that does not share storage with the Java result.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("recipientCipher_packMessageInfoFooter.(J)[B", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPJL_L: a long and an array reference in, an array reference out.
		/// </summary>
		static Delegate GetRecipientCipher_processDecryption_JarrayBHandler ()
		{
			if (cb_recipientCipher_processDecryption_JarrayB == null)
				cb_recipientCipher_processDecryption_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_RecipientCipher_processDecryption_JarrayB);
			return cb_recipientCipher_processDecryption_JarrayB;
		}

		/// <summary>
		/// Receives the input array by reference, like hasKeyRecipient, and also returns a new
		/// array.
		/// </summary>
		static IntPtr n_RecipientCipher_processDecryption_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The input is copied into managed memory without taking ownership of native_p1.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result is turned into a new Java array before p1 is copied back, so the return
			// value does not depend on the copy-back that follows.
			IntPtr __ret = JNIEnv.NewArray (__this.RecipientCipher_processDecryption (p0, p1));
			// Writes the override makes to its input copy are copied back into the caller's Java
			// array; this is skipped for a null input.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='recipientCipher_processDecryption' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
		[Register ("recipientCipher_processDecryption", "(J[B)[B", "GetRecipientCipher_processDecryption_JarrayBHandler")]
		public virtual unsafe byte[] RecipientCipher_processDecryption (long p0, byte[] p1)
		{
			// The input is copied into a new Java array for the duration of the call.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				// __rm holds the returned reference only until GetArray takes it over with
				// TransferLocalRef.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("recipientCipher_processDecryption.(J[B)[B", this, __args);
				// The return expression, including the copy into a managed array, is evaluated
				// before finally runs. The result is therefore already detached when native_p1 is
				// freed.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Copy-back and release apply only to a non-null input, so changes Java makes to
				// the input array are visible to the caller afterwards.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps the input array reachable through the whole call and cleanup.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached handler for recipientCipher_processEncryption, with the same shape as
		/// processDecryption.
		/// </summary>
		static Delegate GetRecipientCipher_processEncryption_JarrayBHandler ()
		{
			if (cb_recipientCipher_processEncryption_JarrayB == null)
				cb_recipientCipher_processEncryption_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_RecipientCipher_processEncryption_JarrayB);
			return cb_recipientCipher_processEncryption_JarrayB;
		}

		/// <summary>
		/// Java-to-managed entry, mirroring processDecryption.
		/// </summary>
		static IntPtr n_RecipientCipher_processEncryption_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result becomes a new Java array, and its local reference is handed to Java.
			IntPtr __ret = JNIEnv.NewArray (__this.RecipientCipher_processEncryption (p0, p1));
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='recipientCipher_processEncryption' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
		[Register ("recipientCipher_processEncryption", "(J[B)[B", "GetRecipientCipher_processEncryption_JarrayBHandler")]
		public virtual unsafe byte[] RecipientCipher_processEncryption (long p0, byte[] p1)
		{
			// As in processDecryption, Java receives a copy of the input rather than the managed
			// buffer.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				// (J[B)[B: a long and a byte array in, a new byte array out.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("recipientCipher_processEncryption.(J[B)[B", this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// After the call, Java-side writes to the input are copied into p1, then the local
				// reference is deleted.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps p1 reachable until cleanup is done.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPJL_V: a long and an object reference in, no return value.
		/// </summary>
		static Delegate GetRecipientCipher_setEncryptionCipher_JLcom_galvivo_crypto_foundation_Cipher_Handler ()
		{
			if (cb_recipientCipher_setEncryptionCipher_JLcom_galvivo_crypto_foundation_Cipher_ == null)
				cb_recipientCipher_setEncryptionCipher_JLcom_galvivo_crypto_foundation_Cipher_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_RecipientCipher_setEncryptionCipher_JLcom_galvivo_crypto_foundation_Cipher_);
			return cb_recipientCipher_setEncryptionCipher_JLcom_galvivo_crypto_foundation_Cipher_;
		}

		/// <summary>
		/// native_p1 refers to a Java object implementing the Cipher interface.
		/// </summary>
		static void n_RecipientCipher_setEncryptionCipher_JLcom_galvivo_crypto_foundation_Cipher_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetObject wraps the borrowed reference as ICipher; DoNotTransfer leaves it owned by
			// the JNI frame.
			global::Com.Galvivo.Crypto.Foundation.ICipher p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ICipher> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.RecipientCipher_setEncryptionCipher (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='recipientCipher_setEncryptionCipher' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Cipher']]"
		[Register ("recipientCipher_setEncryptionCipher", "(JLcom/galvivo/crypto/foundation/Cipher;)V", "GetRecipientCipher_setEncryptionCipher_JLcom_galvivo_crypto_foundation_Cipher_Handler")]
		public virtual unsafe void RecipientCipher_setEncryptionCipher (long p0, global::Com.Galvivo.Crypto.Foundation.ICipher p1)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				// An interface value has no Handle of its own, so it is cast to Java.Lang.Object
				// to reach its Java peer. p1 must therefore be null or derive from
				// Java.Lang.Object; a null p1 is passed to Java as a null reference.
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("recipientCipher_setEncryptionCipher.(JLcom/galvivo/crypto/foundation/Cipher;)V", this, __args);
			} finally {
				// Keeps p1 reachable until the Java call returns, so the handle taken from it
				// stays valid for the whole call.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached handler for recipientCipher_setEncryptionPadding, with the same shape as
		/// setEncryptionCipher.
		/// </summary>
		static Delegate GetRecipientCipher_setEncryptionPadding_JLcom_galvivo_crypto_foundation_Padding_Handler ()
		{
			if (cb_recipientCipher_setEncryptionPadding_JLcom_galvivo_crypto_foundation_Padding_ == null)
				cb_recipientCipher_setEncryptionPadding_JLcom_galvivo_crypto_foundation_Padding_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_RecipientCipher_setEncryptionPadding_JLcom_galvivo_crypto_foundation_Padding_);
			return cb_recipientCipher_setEncryptionPadding_JLcom_galvivo_crypto_foundation_Padding_;
		}

		/// <summary>
		/// The second argument is a reference to a Java object implementing Padding.
		/// </summary>
		static void n_RecipientCipher_setEncryptionPadding_JLcom_galvivo_crypto_foundation_Padding_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the borrowed reference as IPadding without taking ownership.
			global::Com.Galvivo.Crypto.Foundation.IPadding p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPadding> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.RecipientCipher_setEncryptionPadding (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='recipientCipher_setEncryptionPadding' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Padding']]"
		[Register ("recipientCipher_setEncryptionPadding", "(JLcom/galvivo/crypto/foundation/Padding;)V", "GetRecipientCipher_setEncryptionPadding_JLcom_galvivo_crypto_foundation_Padding_Handler")]
		public virtual unsafe void RecipientCipher_setEncryptionPadding (long p0, global::Com.Galvivo.Crypto.Foundation.IPadding p1)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				// As with the cipher setter, the IPadding is cast to Java.Lang.Object to get its
				// handle, and null becomes a Java null.
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("recipientCipher_setEncryptionPadding.(JLcom/galvivo/crypto/foundation/Padding;)V", this, __args);
			} finally {
				// Keeps p1 alive while Java holds its handle during the call.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached handler for recipientCipher_setPaddingParams; it takes a long and an object
		/// reference and returns nothing.
		/// </summary>
		static Delegate GetRecipientCipher_setPaddingParams_JLcom_galvivo_crypto_foundation_PaddingParams_Handler ()
		{
			if (cb_recipientCipher_setPaddingParams_JLcom_galvivo_crypto_foundation_PaddingParams_ == null)
				cb_recipientCipher_setPaddingParams_JLcom_galvivo_crypto_foundation_PaddingParams_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_RecipientCipher_setPaddingParams_JLcom_galvivo_crypto_foundation_PaddingParams_);
			return cb_recipientCipher_setPaddingParams_JLcom_galvivo_crypto_foundation_PaddingParams_;
		}

		/// <summary>
		/// The second argument is a reference to a Java PaddingParams object.
		/// </summary>
		static void n_RecipientCipher_setPaddingParams_JLcom_galvivo_crypto_foundation_PaddingParams_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the two setters above, the parameter type is PaddingParams rather than an
			// I-prefixed interface, but it is wrapped from the borrowed reference in the same way.
			global::Com.Galvivo.Crypto.Foundation.PaddingParams p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.PaddingParams> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.RecipientCipher_setPaddingParams (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='recipientCipher_setPaddingParams' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PaddingParams']]"
		[Register ("recipientCipher_setPaddingParams", "(JLcom/galvivo/crypto/foundation/PaddingParams;)V", "GetRecipientCipher_setPaddingParams_JLcom_galvivo_crypto_foundation_PaddingParams_Handler")]
		public virtual unsafe void RecipientCipher_setPaddingParams (long p0, global::Com.Galvivo.Crypto.Foundation.PaddingParams p1)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				// The argument is still cast to Java.Lang.Object to read its Handle, and null is
				// passed as a Java null.
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("recipientCipher_setPaddingParams.(JLcom/galvivo/crypto/foundation/PaddingParams;)V", this, __args);
			} finally {
				// Keeps p1 reachable until the Java call has returned.
				GC.KeepAlive (p1);
			}
		}

	}
}
