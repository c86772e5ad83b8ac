/*
 * Exposes a set of FoundationJNI's Java methods to C#, in both directions. Each public virtual
 * wrapper packs its arguments into JNI argument values, calls the Java method through _members by
 * a name-and-signature key, and converts the result back. Each static n_ callback does the reverse
 * for calls arriving from Java: it turns JNI handles into managed objects and invokes the virtual
 * wrapper. A Get…Handler method, named in each Register attribute, hands out that callback as a
 * delegate cached in a cb_ field. messageInfoEditor_new returns a long, and every other method
 * takes a long p0 first, which this code passes through untouched.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
	public partial class FoundationJNI : global::Java.Lang.Object
	{

#pragma warning disable 0169
		/// <summary>
		/// Runs when a Java call to messageInfoDerSerializer_serialize is routed into managed code.
		/// It maps the two JNI handles to managed objects, calls the virtual C# method, and returns
		/// the resulting byte array to Java as a new Java array.
		/// </summary>
		static IntPtr n_MessageInfoDerSerializer_serialize_JLcom_galvivo_crypto_foundation_MessageInfo_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			// DoNotTransfer because both handles belong to the JNI caller's frame; taking
			// ownership would let the managed side delete references that Java still holds.
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.MessageInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed bytes into a fresh Java byte[]. The resulting local
			// reference is the JNI return value, so it is not deleted here.
			var __ret = JNIEnv.NewArray (__this.MessageInfoDerSerializer_serialize (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoDerSerializer_serialize' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.MessageInfo']]"
		[Register ("messageInfoDerSerializer_serialize", "(JLcom/galvivo/crypto/foundation/MessageInfo;)[B", "GetMessageInfoDerSerializer_serialize_JLcom_galvivo_crypto_foundation_MessageInfo_Handler")]
		public virtual unsafe byte[] MessageInfoDerSerializer_serialize (long p0, global::Com.Galvivo.Crypto.Foundation.MessageInfo p1)
		{
			// The try/finally makes the KeepAlive below run even when the Java call throws.
			try {
				// Two stack slots, one per Java parameter. They live only for this call, so
				// nothing is heap-allocated, and the pointer must not outlive the method.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null p1 is sent as a null Java reference; otherwise the object's existing JNI
				// handle is sent, without copying the Java object.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The key is the Java method name, a dot, and its JNI signature.
				// (JLcom/.../MessageInfo;)[B reads as a long and a MessageInfo in and a byte array
				// out; it must match the Java declaration or the method cannot be found.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("messageInfoDerSerializer_serialize.(JLcom/galvivo/crypto/foundation/MessageInfo;)[B", this, __args);
				// TransferLocalRef lets GetArray copy the Java bytes into a new managed byte[] and
				// then release the returned local reference, so only the managed copy survives.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Keeps p1 reachable until the Java call has finished, so the handle placed in the
				// argument slot stays valid while Java uses it.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute for serializeFooter. When a managed type
		/// overrides the method, it supplies the delegate through which Java calls reach the n_
		/// serializeFooter callback.
		/// </summary>
		static Delegate GetMessageInfoDerSerializer_serializeFooter_JLcom_galvivo_crypto_foundation_MessageInfoFooter_Handler ()
		{
			// The delegate is built on the first request only and kept in a static field, so later
			// requests reuse it and it stays reachable while native code can call it.
			// CreateDelegate wraps the callback so that managed exceptions are handled at the JNI
			// boundary.
			if (cb_messageInfoDerSerializer_serializeFooter_JLcom_galvivo_crypto_foundation_MessageInfoFooter_ == null)
				cb_messageInfoDerSerializer_serializeFooter_JLcom_galvivo_crypto_foundation_MessageInfoFooter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_MessageInfoDerSerializer_serializeFooter_JLcom_galvivo_crypto_foundation_MessageInfoFooter_);
			return cb_messageInfoDerSerializer_serializeFooter_JLcom_galvivo_crypto_foundation_MessageInfoFooter_;
		}

		/// <summary>
		/// Mirror of the serialize callback for a MessageInfoFooter argument, with the same handle
		/// lookup and the same byte-array return path.
		/// </summary>
		static IntPtr n_MessageInfoDerSerializer_serializeFooter_JLcom_galvivo_crypto_foundation_MessageInfoFooter_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.MessageInfoFooter> (native_p1, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.NewArray (__this.MessageInfoDerSerializer_serializeFooter (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoDerSerializer_serializeFooter' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.MessageInfoFooter']]"
		[Register ("messageInfoDerSerializer_serializeFooter", "(JLcom/galvivo/crypto/foundation/MessageInfoFooter;)[B", "GetMessageInfoDerSerializer_serializeFooter_JLcom_galvivo_crypto_foundation_MessageInfoFooter_Handler")]
		public virtual unsafe byte[] MessageInfoDerSerializer_serializeFooter (long p0, global::Com.Galvivo.Crypto.Foundation.MessageInfoFooter p1)
		{
			// Same calling pattern as MessageInfoDerSerializer_serialize, but the second argument
			// is a MessageInfoFooter and the target is messageInfoDerSerializer_serializeFooter.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// Casting the footer to Java.Lang.Object reads its JNI handle; IntPtr.Zero stands
				// for a null footer.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("messageInfoDerSerializer_serializeFooter.(JLcom/galvivo/crypto/foundation/MessageInfoFooter;)[B", this, __args);
				// The Java byte[] reference is consumed here. Callers receive an independent
				// managed array, and their changes to it do not reach Java.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for serializedFooterLen. The delegate type matches the callback's signature:
		/// two IntPtrs, a long and an IntPtr in, an int out.
		/// </summary>
		static Delegate GetMessageInfoDerSerializer_serializedFooterLen_JLcom_galvivo_crypto_foundation_MessageInfoFooter_Handler ()
		{
			if (cb_messageInfoDerSerializer_serializedFooterLen_JLcom_galvivo_crypto_foundation_MessageInfoFooter_ == null)
				cb_messageInfoDerSerializer_serializedFooterLen_JLcom_galvivo_crypto_foundation_MessageInfoFooter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_MessageInfoDerSerializer_serializedFooterLen_JLcom_galvivo_crypto_foundation_MessageInfoFooter_);
			return cb_messageInfoDerSerializer_serializedFooterLen_JLcom_galvivo_crypto_foundation_MessageInfoFooter_;
		}

		/// <summary>
		/// Passes the int straight through, because a JNI int maps to a C# int. Unlike the
		/// byte-array callbacks, there is nothing to convert or release.
		/// </summary>
		static int n_MessageInfoDerSerializer_serializedFooterLen_JLcom_galvivo_crypto_foundation_MessageInfoFooter_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.MessageInfoFooter> (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.MessageInfoDerSerializer_serializedFooterLen (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoDerSerializer_serializedFooterLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.MessageInfoFooter']]"
		[Register ("messageInfoDerSerializer_serializedFooterLen", "(JLcom/galvivo/crypto/foundation/MessageInfoFooter;)I", "GetMessageInfoDerSerializer_serializedFooterLen_JLcom_galvivo_crypto_foundation_MessageInfoFooter_Handler")]
		public virtual unsafe int MessageInfoDerSerializer_serializedFooterLen (long p0, global::Com.Galvivo.Crypto.Foundation.MessageInfoFooter p1)
		{
			// No array or returned object is produced, so the finally only keeps the footer alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("messageInfoDerSerializer_serializedFooterLen.(JLcom/galvivo/crypto/foundation/MessageInfoFooter;)I", this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for serializedLen; like the other handlers, it creates the delegate lazily and
		/// reuses it afterwards.
		/// </summary>
		static Delegate GetMessageInfoDerSerializer_serializedLen_JLcom_galvivo_crypto_foundation_MessageInfo_Handler ()
		{
			if (cb_messageInfoDerSerializer_serializedLen_JLcom_galvivo_crypto_foundation_MessageInfo_ == null)
				cb_messageInfoDerSerializer_serializedLen_JLcom_galvivo_crypto_foundation_MessageInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_MessageInfoDerSerializer_serializedLen_JLcom_galvivo_crypto_foundation_MessageInfo_);
			return cb_messageInfoDerSerializer_serializedLen_JLcom_galvivo_crypto_foundation_MessageInfo_;
		}

		/// <summary>
		/// Java-to-managed path for serializedLen: resolves the MessageInfo object and returns the
		/// override's int unchanged.
		/// </summary>
		static int n_MessageInfoDerSerializer_serializedLen_JLcom_galvivo_crypto_foundation_MessageInfo_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.MessageInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.MessageInfoDerSerializer_serializedLen (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoDerSerializer_serializedLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.MessageInfo']]"
		[Register ("messageInfoDerSerializer_serializedLen", "(JLcom/galvivo/crypto/foundation/MessageInfo;)I", "GetMessageInfoDerSerializer_serializedLen_JLcom_galvivo_crypto_foundation_MessageInfo_Handler")]
		public virtual unsafe int MessageInfoDerSerializer_serializedLen (long p0, global::Com.Galvivo.Crypto.Foundation.MessageInfo p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Key (JLcom/.../MessageInfo;)I: a long and a MessageInfo in, an int out.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("messageInfoDerSerializer_serializedLen.(JLcom/galvivo/crypto/foundation/MessageInfo;)I", this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setAsn1Reader; the delegate returns nothing, matching the void Java
		/// method.
		/// </summary>
		static Delegate GetMessageInfoDerSerializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_Handler ()
		{
			if (cb_messageInfoDerSerializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_ == null)
				cb_messageInfoDerSerializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_MessageInfoDerSerializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_);
			return cb_messageInfoDerSerializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_;
		}

		/// <summary>
		/// Void callback: nothing is returned to Java, so the managed setter's outcome shows only
		/// through its side effects.
		/// </summary>
		static void n_MessageInfoDerSerializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java Asn1Reader is surfaced as the IAsn1Reader interface, so either a managed
			// implementer or a wrapper around a Java implementer can come back.
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IAsn1Reader> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.MessageInfoDerSerializer_setAsn1Reader (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoDerSerializer_setAsn1Reader' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Asn1Reader']]"
		[Register ("messageInfoDerSerializer_setAsn1Reader", "(JLcom/galvivo/crypto/foundation/Asn1Reader;)V", "GetMessageInfoDerSerializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_Handler")]
		public virtual unsafe void MessageInfoDerSerializer_setAsn1Reader (long p0, global::Com.Galvivo.Crypto.Foundation.IAsn1Reader p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// The explicit cast requires a non-null p1 to derive from Java.Lang.Object. An
				// IAsn1Reader implemented by any other class makes the cast throw
				// InvalidCastException before Java is called.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("messageInfoDerSerializer_setAsn1Reader.(JLcom/galvivo/crypto/foundation/Asn1Reader;)V", this, __args);
			} finally {
				// p1 is kept alive past the call because only its handle, not the object itself,
				// was placed in the argument slot.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setAsn1Writer, identical in shape to the setAsn1Reader one.
		/// </summary>
		static Delegate GetMessageInfoDerSerializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_Handler ()
		{
			if (cb_messageInfoDerSerializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_ == null)
				cb_messageInfoDerSerializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_MessageInfoDerSerializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_);
			return cb_messageInfoDerSerializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_;
		}

		static void n_MessageInfoDerSerializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolved through the IAsn1Writer interface, for the same reason as the reader.
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IAsn1Writer> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.MessageInfoDerSerializer_setAsn1Writer (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoDerSerializer_setAsn1Writer' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Asn1Writer']]"
		[Register ("messageInfoDerSerializer_setAsn1Writer", "(JLcom/galvivo/crypto/foundation/Asn1Writer;)V", "GetMessageInfoDerSerializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_Handler")]
		public virtual unsafe void MessageInfoDerSerializer_setAsn1Writer (long p0, global::Com.Galvivo.Crypto.Foundation.IAsn1Writer p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// Same precondition as the reader setter: a non-null writer must derive from
				// Java.Lang.Object.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("messageInfoDerSerializer_setAsn1Writer.(JLcom/galvivo/crypto/foundation/Asn1Writer;)V", this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the serializer's setupDefaults; the delegate takes only the two pointers
		/// and the long.
		/// </summary>
		static Delegate GetMessageInfoDerSerializer_setupDefaults_JHandler ()
		{
			if (cb_messageInfoDerSerializer_setupDefaults_J == null)
				cb_messageInfoDerSerializer_setupDefaults_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_MessageInfoDerSerializer_setupDefaults_J);
			return cb_messageInfoDerSerializer_setupDefaults_J;
		}

		/// <summary>
		/// Only the long crosses the boundary, so the only handle lookup needed is for the target
		/// object.
		/// </summary>
		static void n_MessageInfoDerSerializer_setupDefaults_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MessageInfoDerSerializer_setupDefaults (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoDerSerializer_setupDefaults' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfoDerSerializer_setupDefaults", "(J)V", "GetMessageInfoDerSerializer_setupDefaults_JHandler")]
		public virtual unsafe void MessageInfoDerSerializer_setupDefaults (long p0)
		{
			// With a single long argument and no reference types, there is nothing to keep alive,
			// so this wrapper has no try/finally.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("messageInfoDerSerializer_setupDefaults.(J)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for addKeyRecipient, the only method here with three Java parameters, so its
		/// delegate carries two IntPtrs after the long.
		/// </summary>
		static Delegate GetMessageInfoEditor_addKeyRecipient_JarrayBLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_messageInfoEditor_addKeyRecipient_JarrayBLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_messageInfoEditor_addKeyRecipient_JarrayBLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLL_V) n_MessageInfoEditor_addKeyRecipient_JarrayBLcom_galvivo_crypto_foundation_PublicKey_);
			return cb_messageInfoEditor_addKeyRecipient_JarrayBLcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Java-to-managed path with a byte array argument: the Java array is copied into a managed
		/// array, handed to the override, and copied back afterwards.
		/// </summary>
		static void n_MessageInfoEditor_addKeyRecipient_JarrayBLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer copies the Java bytes into a new managed array but leaves the caller's
			// reference alone, since Java still owns it.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var p2 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.MessageInfoEditor_addKeyRecipient (p0, p1, p2);
			// Copying back lets the Java caller see any in-place changes the override makes to p1,
			// as it would with a plain Java array. The copy runs only for a non-null p1.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoEditor_addKeyRecipient' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='byte[]'] and parameter[3][@type='com.galvivo.crypto.foundation.PublicKey']]"
		[Register ("messageInfoEditor_addKeyRecipient", "(J[BLcom/galvivo/crypto/foundation/PublicKey;)V", "GetMessageInfoEditor_addKeyRecipient_JarrayBLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe void MessageInfoEditor_addKeyRecipient (long p0, byte[] p1, global::Com.Galvivo.Crypto.Foundation.IPublicKey p2)
		{
			// NewArray makes a Java copy of p1 before the try. For a 16-byte p1, this is a
			// 16-element Java byte[] local reference.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				// Java receives the handle of this copy, not p1 itself.
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// The signature places [B, the byte array, between the long and the PublicKey.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("messageInfoEditor_addKeyRecipient.(J[BLcom/galvivo/crypto/foundation/PublicKey;)V", this, __args);
			} finally {
				// After the call, the Java array's contents are copied back into p1 so that
				// Java-side changes reach the caller. The local reference is then deleted to free
				// its slot in the JNI local reference table. Both steps run only for a non-null
				// p1.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Both reference arguments are kept alive until the Java call and the copy-back
				// are done.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the editor's close; like setupDefaults, it takes just the long.
		/// </summary>
		static Delegate GetMessageInfoEditor_close_JHandler ()
		{
			if (cb_messageInfoEditor_close_J == null)
				cb_messageInfoEditor_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_MessageInfoEditor_close_J);
			return cb_messageInfoEditor_close_J;
		}

		/// <summary>
		/// Forwards close to the virtual method; with a void result there is nothing to marshal
		/// back.
		/// </summary>
		static void n_MessageInfoEditor_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MessageInfoEditor_close (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoEditor_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfoEditor_close", "(J)V", "GetMessageInfoEditor_close_JHandler")]
		public virtual unsafe void MessageInfoEditor_close (long p0)
		{
			// The long is the only argument, so one stack slot is enough and no finally is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("messageInfoEditor_close.(J)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for messageInfoEditor_new, the only method here whose delegate takes nothing
		/// beyond the two pointers; it returns a long.
		/// </summary>
		static Delegate GetMessageInfoEditor_newHandler ()
		{
			if (cb_messageInfoEditor_new == null)
				cb_messageInfoEditor_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_MessageInfoEditor_new);
			return cb_messageInfoEditor_new;
		}

		/// <summary>
		/// Returns the override's long to Java as a JNI long, unchanged.
		/// </summary>
		static long n_MessageInfoEditor_new (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			long __ret = __this.MessageInfoEditor_new ();
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoEditor_new' and count(parameter)=0]"
		[Register ("messageInfoEditor_new", "()J", "GetMessageInfoEditor_newHandler")]
		public virtual unsafe long MessageInfoEditor_new ()
		{
			// There are no Java parameters, so null is passed for the argument pointer instead of
			// allocating slots; the ()J signature marks a long result.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("messageInfoEditor_new.()J", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for pack; its delegate returns an IntPtr because the Java result is a byte
		/// array reference.
		/// </summary>
		static Delegate GetMessageInfoEditor_pack_JHandler ()
		{
			if (cb_messageInfoEditor_pack_J == null)
				cb_messageInfoEditor_pack_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_MessageInfoEditor_pack_J);
			return cb_messageInfoEditor_pack_J;
		}

		/// <summary>
		/// Converts the managed pack result into a new Java byte[], which becomes the JNI return
		/// value.
		/// </summary>
		static IntPtr n_MessageInfoEditor_pack_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.NewArray (__this.MessageInfoEditor_pack (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoEditor_pack' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfoEditor_pack", "(J)[B", "GetMessageInfoEditor_pack_JHandler")]
		public virtual unsafe byte[] MessageInfoEditor_pack (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// (J)[B: one long in, a byte array out.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("messageInfoEditor_pack.(J)[B", this, __args);
			// The Java array is copied into a managed byte[] and its local reference is released.
			// For a 40-byte Java result, the caller gets a separate 40-element array.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for packedLen; the result is an int, so its callback needs no array
		/// conversion.
		/// </summary>
		static Delegate GetMessageInfoEditor_packedLen_JHandler ()
		{
			if (cb_messageInfoEditor_packedLen_J == null)
				cb_messageInfoEditor_packedLen_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_MessageInfoEditor_packedLen_J);
			return cb_messageInfoEditor_packedLen_J;
		}

		/// <summary>
		/// Returns the override's int as the JNI int.
		/// </summary>
		static int n_MessageInfoEditor_packedLen_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.MessageInfoEditor_packedLen (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoEditor_packedLen' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfoEditor_packedLen", "(J)I", "GetMessageInfoEditor_packedLen_JHandler")]
		public virtual unsafe int MessageInfoEditor_packedLen (long p0)
		{
			// Single-slot argument array; InvokeVirtualInt32Method returns the Java int as is.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("messageInfoEditor_packedLen.(J)I", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for removeAll; it takes only the long and returns nothing.
		/// </summary>
		static Delegate GetMessageInfoEditor_removeAll_JHandler ()
		{
			if (cb_messageInfoEditor_removeAll_J == null)
				cb_messageInfoEditor_removeAll_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_MessageInfoEditor_removeAll_J);
			return cb_messageInfoEditor_removeAll_J;
		}

		static void n_MessageInfoEditor_removeAll_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MessageInfoEditor_removeAll (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoEditor_removeAll' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfoEditor_removeAll", "(J)V", "GetMessageInfoEditor_removeAll_JHandler")]
		public virtual unsafe void MessageInfoEditor_removeAll (long p0)
		{
			// Same single-long pattern as close and the two setupDefaults methods.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("messageInfoEditor_removeAll.(J)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for removeKeyRecipient; the delegate returns bool, matching the Java boolean
		/// result.
		/// </summary>
		static Delegate GetMessageInfoEditor_removeKeyRecipient_JarrayBHandler ()
		{
			if (cb_messageInfoEditor_removeKeyRecipient_JarrayB == null)
				cb_messageInfoEditor_removeKeyRecipient_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_Z) n_MessageInfoEditor_removeKeyRecipient_JarrayB);
			return cb_messageInfoEditor_removeKeyRecipient_JarrayB;
		}

		/// <summary>
		/// Combines the byte-array copy-in and copy-out of addKeyRecipient with a boolean result.
		/// </summary>
		static bool n_MessageInfoEditor_removeKeyRecipient_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result is captured first, so the array can be copied back to Java before it is
			// returned.
			bool __ret = __this.MessageInfoEditor_removeKeyRecipient (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoEditor_removeKeyRecipient' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
		[Register ("messageInfoEditor_removeKeyRecipient", "(J[B)Z", "GetMessageInfoEditor_removeKeyRecipient_JarrayBHandler")]
		public virtual unsafe bool MessageInfoEditor_removeKeyRecipient (long p0, byte[] p1)
		{
			// A Java copy of p1 is made up front, and its handle goes into the second slot.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// Returning inside the try still runs the finally, so the copy-back and the local
				// reference deletion happen after Java returns but before the bool reaches the
				// caller. (J[B)Z reads as a long and a byte array in, a boolean out.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("messageInfoEditor_removeKeyRecipient.(J[B)Z", this, __args);
			} finally {
				// As in addKeyRecipient, changes Java made to the array are copied into p1, then
				// the local reference is freed.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setRandom; same shape as the Asn1 setters, with a Random argument.
		/// </summary>
		static Delegate GetMessageInfoEditor_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_messageInfoEditor_setRandom_JLcom_galvivo_crypto_foundation_Random_ == null)
				cb_messageInfoEditor_setRandom_JLcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_MessageInfoEditor_setRandom_JLcom_galvivo_crypto_foundation_Random_);
			return cb_messageInfoEditor_setRandom_JLcom_galvivo_crypto_foundation_Random_;
		}

		static void n_MessageInfoEditor_setRandom_JLcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java Random object comes back as this package's IRandom interface, not
			// System.Random.
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.MessageInfoEditor_setRandom (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoEditor_setRandom' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("messageInfoEditor_setRandom", "(JLcom/galvivo/crypto/foundation/Random;)V", "GetMessageInfoEditor_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe void MessageInfoEditor_setRandom (long p0, global::Com.Galvivo.Crypto.Foundation.IRandom p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A non-null IRandom must derive from Java.Lang.Object for the handle cast to
				// succeed.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("messageInfoEditor_setRandom.(JLcom/galvivo/crypto/foundation/Random;)V", this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the editor's setupDefaults. It is separate from the serializer's connector
		/// but has the same (J)V shape.
		/// </summary>
		static Delegate GetMessageInfoEditor_setupDefaults_JHandler ()
		{
			if (cb_messageInfoEditor_setupDefaults_J == null)
				cb_messageInfoEditor_setupDefaults_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_MessageInfoEditor_setupDefaults_J);
			return cb_messageInfoEditor_setupDefaults_J;
		}

		/// <summary>
		/// Forwards to MessageInfoEditor_setupDefaults, passing the long as received.
		/// </summary>
		static void n_MessageInfoEditor_setupDefaults_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MessageInfoEditor_setupDefaults (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='messageInfoEditor_setupDefaults' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("messageInfoEditor_setupDefaults", "(J)V", "GetMessageInfoEditor_setupDefaults_JHandler")]
		public virtual unsafe void MessageInfoEditor_setupDefaults (long p0)
		{
			// There are no reference arguments here either, so the single stack slot and the
			// direct void call need no cleanup.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// This Java method name differs from the serializer's only in its prefix, so the two
			// setupDefaults wrappers reach different Java methods.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("messageInfoEditor_setupDefaults.(J)V", this, __args);
		}

	}
}
