/*
 * Bridges managed code and the instance methods of the Java class
 * com/galvivo/crypto/foundation/FoundationJNI, with one group of members for each Java method.
 * Outbound calls go through each public virtual method. It packs its arguments into a stack buffer
 * of JniArgumentValue and invokes the Java method through _members, found by its name and JNI
 * signature. Inbound calls happen when Java dispatches to a managed override: the runtime asks the
 * handler named in the Register attribute for a delegate, and that delegate runs the static n_
 * method. The n_ method rebuilds the managed peer and its arguments, then calls the same public
 * virtual method. Each handler caches its delegate in a static field that all instances share.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
	[global::Android.Runtime.Register("com/galvivo/crypto/foundation/FoundationJNI", DoNotGenerateAcw=true)]
	public partial class FoundationJNI : global::Java.Lang.Object
	{
		/// <summary>
		/// Cached delegate for the inbound eccPublicKey_bitlen path. It stays null until its
		/// handler first runs and is reused after that.
		/// </summary>
		static Delegate? cb_eccPublicKey_bitlen_J;

		/// <summary>
		/// The Register attribute on EccPublicKey_bitlen names this method, so the runtime calls it
		/// when a managed subclass overrides that method. It wraps n_EccPublicKey_bitlen_J on the
		/// first request and returns the cached delegate on later ones.
		/// </summary>
		static Delegate GetEccPublicKey_bitlen_JHandler ()
		{
			if (cb_eccPublicKey_bitlen_J == null)
				cb_eccPublicKey_bitlen_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_EccPublicKey_bitlen_J);
			return cb_eccPublicKey_bitlen_J;
		}

		/// <summary>
		/// Java enters here for eccPublicKey_bitlen. The cast in the handler only compiles because
		/// this parameter list (environment pointer, object pointer, long) and the int result match
		/// the delegate type.
		/// </summary>
		static int n_EccPublicKey_bitlen_J (nint jnienv, nint native__this, long p0)
		{
			// DoNotTransfer leaves the incoming object reference owned by the JNI caller; this
			// call only finds or creates the managed peer for it.
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatch is virtual, so the call reaches the managed override of EccPublicKey_bitlen
			// and its int goes back to Java unchanged.
			return __this.EccPublicKey_bitlen (p0);
		}

		//  Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='eccPublicKey_bitlen' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("eccPublicKey_bitlen", "(J)I", "GetEccPublicKey_bitlen_JHandler")]
		public virtual unsafe int EccPublicKey_bitlen (long p0)
		{
			// The lookup key is the Java method name joined to the JNI signature "(J)I", meaning
			// one long argument and an int result. It has to agree with the Register attribute,
			// because the Java method is found by this name and signature pair.
			const string __id = "eccPublicKey_bitlen.(J)I";
			// The buffer has one slot for each parameter in the signature. It lives on the stack
			// only for this call, and the Java call finishes before the method returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// A virtual invocation lets an override in a Java subclass take effect; the int result
			// is passed back as it is.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for the inbound eccPublicKey_close path, created on the first request.
		/// </summary>
		static Delegate? cb_eccPublicKey_close_J;

		static Delegate GetEccPublicKey_close_JHandler ()
		{
			if (cb_eccPublicKey_close_J == null)
				cb_eccPublicKey_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_EccPublicKey_close_J);
			return cb_eccPublicKey_close_J;
		}

		/// <summary>
		/// Void callback: nothing goes back to Java, so it only forwards the long to the managed
		/// override.
		/// </summary>
		static void n_EccPublicKey_close_J (nint jnienv, nint native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EccPublicKey_close (p0);
		}

		//  Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='eccPublicKey_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("eccPublicKey_close", "(J)V", "GetEccPublicKey_close_JHandler")]
		public virtual unsafe void EccPublicKey_close (long p0)
		{
			// Signature "(J)V": one long argument and no result.
			const string __id = "eccPublicKey_close.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The void invoke is used because the Java method returns nothing.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the inbound eccPublicKey_isValid path.
		/// </summary>
		static Delegate? cb_eccPublicKey_isValid_J;

		static Delegate GetEccPublicKey_isValid_JHandler ()
		{
			if (cb_eccPublicKey_isValid_J == null)
				cb_eccPublicKey_isValid_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_Z) n_EccPublicKey_isValid_J);
			return cb_eccPublicKey_isValid_J;
		}

		/// <summary>
		/// A Java boolean (Z) maps to a C# bool, which matches the Z-returning delegate type that
		/// the handler casts to.
		/// </summary>
		static bool n_EccPublicKey_isValid_J (nint jnienv, nint native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EccPublicKey_isValid (p0);
		}

		//  Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='eccPublicKey_isValid' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("eccPublicKey_isValid", "(J)Z", "GetEccPublicKey_isValid_JHandler")]
		public virtual unsafe bool EccPublicKey_isValid (long p0)
		{
			// Signature "(J)Z": one long argument and a boolean result.
			const string __id = "eccPublicKey_isValid.(J)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The boolean invoke returns a bool directly, so no conversion is needed.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for the inbound eccPublicKey_len path. It has the same shape as the
		/// bitlen cache but its own field, so the two callbacks never share a delegate.
		/// </summary>
		static Delegate? cb_eccPublicKey_len_J;

		static Delegate GetEccPublicKey_len_JHandler ()
		{
			if (cb_eccPublicKey_len_J == null)
				cb_eccPublicKey_len_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_EccPublicKey_len_J);
			return cb_eccPublicKey_len_J;
		}

		/// <summary>
		/// Inbound eccPublicKey_len: resolves the peer and forwards the long, returning the int
		/// result to Java.
		/// </summary>
		static int n_EccPublicKey_len_J (nint jnienv, nint native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EccPublicKey_len (p0);
		}

		//  Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='eccPublicKey_len' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("eccPublicKey_len", "(J)I", "GetEccPublicKey_len_JHandler")]
		public virtual unsafe int EccPublicKey_len (long p0)
		{
			// Signature "(J)I", the same as eccPublicKey_bitlen; only the name tells the two Java
			// methods apart.
			const string __id = "eccPublicKey_len.(J)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for the inbound eccPublicKey_new path.
		/// </summary>
		static Delegate? cb_eccPublicKey_new;

		static Delegate GetEccPublicKey_newHandler ()
		{
			if (cb_eccPublicKey_new == null)
				cb_eccPublicKey_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_EccPublicKey_new);
			return cb_eccPublicKey_new;
		}

		/// <summary>
		/// There are no method arguments, so the callback receives only the environment and object
		/// pointers and returns the long from the managed override.
		/// </summary>
		static long n_EccPublicKey_new (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EccPublicKey_new ();
		}

		//  Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='eccPublicKey_new' and count(parameter)=0]"
		[Register ("eccPublicKey_new", "()J", "GetEccPublicKey_newHandler")]
		public virtual unsafe long EccPublicKey_new ()
		{
			// Signature "()J": no parameters and a long result.
			const string __id = "eccPublicKey_new.()J";

			// With no parameters there is no argument buffer, so null is passed instead of one.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);

			return __rm;
		}

		/// <summary>
		/// Cached delegate for the inbound ecc_canDecrypt path, keyed by the full parameter list so
		/// that overloads would get separate fields.
		/// </summary>
		static Delegate? cb_ecc_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I;

		static Delegate GetEcc_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler ()
		{
			if (cb_ecc_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I == null)
				cb_ecc_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLI_Z) n_Ecc_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I);
			return cb_ecc_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I;
		}

		/// <summary>
		/// Java passes the private key as a raw object reference in native_p1. The long and int
		/// arguments cross over unchanged.
		/// </summary>
		static bool n_Ecc_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I (nint jnienv, nint native__this, long p0, nint native_p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the key reference as IPrivateKey without taking ownership of the reference
			// Java passed in.
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.Ecc_canDecrypt (p0, p1, p2);
		}

		//  Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ecc_canDecrypt' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[3][@type='int']]"
		[Register ("ecc_canDecrypt", "(JLcom/galvivo/crypto/foundation/PrivateKey;I)Z", "GetEcc_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler")]
		public virtual unsafe bool Ecc_canDecrypt (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1, int p2)
		{
			// Signature: a long, a PrivateKey object and an int, with a boolean result.
			const string __id = "ecc_canDecrypt.(JLcom/galvivo/crypto/foundation/PrivateKey;I)Z";
			// The try exists so that the finally can keep p1 reachable until the Java call has
			// returned.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				// A null key is sent as the zero handle, which Java sees as null. Otherwise the
				// cast to Java.Lang.Object exposes the peer's JNI handle, so any IPrivateKey
				// passed here must be a Java.Lang.Object, or the cast throws InvalidCastException.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Only the raw handle went into the buffer, so without this the managed wrapper
				// could be collected while Java is still using its handle.
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for the inbound ecc_canEncrypt path.
		/// </summary>
		static Delegate? cb_ecc_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I;

		static Delegate GetEcc_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_IHandler ()
		{
			if (cb_ecc_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I == null)
				cb_ecc_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLI_Z) n_Ecc_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I);
			return cb_ecc_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I;
		}

		/// <summary>
		/// Same inbound shape as the canDecrypt callback, except the object argument is wrapped as
		/// IPublicKey.
		/// </summary>
		static bool n_Ecc_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I (nint jnienv, nint native__this, long p0, nint native_p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.Ecc_canEncrypt (p0, p1, p2);
		}

		//  Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ecc_canEncrypt' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[3][@type='int']]"
		[Register ("ecc_canEncrypt", "(JLcom/galvivo/crypto/foundation/PublicKey;I)Z", "GetEcc_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_IHandler")]
		public virtual unsafe bool Ecc_canEncrypt (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1, int p2)
		{
			// Signature: a long, a PublicKey object and an int, with a boolean result.
			const string __id = "ecc_canEncrypt.(JLcom/galvivo/crypto/foundation/PublicKey;I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				// The public key handle sits in slot 1, between the long and the int, matching the
				// order in the JNI signature.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the key wrapper alive until the Java call is done.
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for the inbound ecc_canSign path, which has two arguments and no int.
		/// </summary>
		static Delegate? cb_ecc_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_;

		static Delegate GetEcc_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_ecc_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_ecc_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_Z) n_Ecc_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_ecc_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Inbound ecc_canSign: the private key reference is wrapped without taking ownership, then
		/// forwarded with the long.
		/// </summary>
		static bool n_Ecc_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_ (nint jnienv, nint native__this, long p0, nint native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.Ecc_canSign (p0, p1);
		}

		//  Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ecc_canSign' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("ecc_canSign", "(JLcom/galvivo/crypto/foundation/PrivateKey;)Z", "GetEcc_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe bool Ecc_canSign (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1)
		{
			// The same shape as the canDecrypt binding with two arguments. The buffer size of 2
			// follows from "(JLcom/galvivo/crypto/foundation/PrivateKey;)Z".
			const string __id = "ecc_canSign.(JLcom/galvivo/crypto/foundation/PrivateKey;)Z";
			// The try and finally pair guards only the lifetime of p1.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null key is sent as the zero handle; a non-null key must be a Java.Lang.Object
				// for the cast to succeed.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps p1 reachable until after InvokeVirtualBooleanMethod returns.
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for the inbound ecc_canVerify path.
		/// </summary>
		static Delegate? cb_ecc_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_;

		static Delegate GetEcc_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_ecc_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_ecc_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_Z) n_Ecc_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_);
			return cb_ecc_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Inbound ecc_canVerify: same two-argument shape as canSign, but with a public key.
		/// </summary>
		static bool n_Ecc_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_ (nint jnienv, nint native__this, long p0, nint native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.Ecc_canVerify (p0, p1);
		}

		//  Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ecc_canVerify' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey']]"
		[Register ("ecc_canVerify", "(JLcom/galvivo/crypto/foundation/PublicKey;)Z", "GetEcc_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe bool Ecc_canVerify (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1)
		{
			// Signature: a long and a PublicKey object, with a boolean result; the buffer
			// therefore has two slots.
			const string __id = "ecc_canVerify.(JLcom/galvivo/crypto/foundation/PublicKey;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null key becomes the zero handle; otherwise the peer's JNI handle is passed.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the wrapper alive until the Java call has finished.
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for the inbound ecc_close path.
		/// </summary>
		static Delegate? cb_ecc_close_J;

		static Delegate GetEcc_close_JHandler ()
		{
			if (cb_ecc_close_J == null)
				cb_ecc_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Ecc_close_J);
			return cb_ecc_close_J;
		}

		/// <summary>
		/// Void callback that forwards only the long to the managed override.
		/// </summary>
		static void n_Ecc_close_J (nint jnienv, nint native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Ecc_close (p0);
		}

		//  Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ecc_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("ecc_close", "(J)V", "GetEcc_close_JHandler")]
		public virtual unsafe void Ecc_close (long p0)
		{
			// Signature "(J)V": the same shape as eccPublicKey_close under a different Java method
			// name.
			const string __id = "ecc_close.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// No result is read back from this void invoke.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the inbound ecc_cyveRadKey path, which takes two object arguments
		/// and returns an object.
		/// </summary>
		static Delegate? cb_ecc_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_;

		static Delegate GetEcc_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_ecc_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_ecc_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLL_L) n_Ecc_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_ecc_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Returns IntPtr rather than a managed array because Java expects a byte[] reference.
		/// </summary>
		static IntPtr n_Ecc_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_ (nint jnienv, nint native__this, long p0, nint native_p1, nint native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the first object reference as IPublicKey without taking ownership.
			global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Wraps the second object reference as IPrivateKey in the same way.
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed result into a new Java byte array and returns its local
			// reference to Java.
			return global::Android.Runtime.JNIEnv.NewArray (__this.Ecc_cyveRadKey (p0, p1, p2));
		}

		//  Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ecc_cyveRadKey' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[3][@type='com.galvivo.crypto.foundation.PrivateKey']]"
		[Register ("ecc_cyveRadKey", "(JLcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/PrivateKey;)[B", "GetEcc_cyveRadKey_JLcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe byte[] Ecc_cyveRadKey (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p2)
		{
			// Signature: a long, a PublicKey and a PrivateKey, returning [B, a Java byte array.
			const string __id = "ecc_cyveRadKey.(JLcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/PrivateKey;)[B";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				// The same null-to-zero rule applies to each key on its own, so one key can be
				// null while the other is not.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// The Java result is an object reference, not a primitive, so the object invoke is
				// used and __rm holds a local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetArray copies the Java byte array into a new managed byte[]. TransferLocalRef
				// makes it release the local reference afterwards, so no separate delete is
				// needed.
				return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte))!;
			} finally {
				// Both key wrappers are kept alive, because only their raw handles are in the
				// buffer.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cached delegate for the inbound ecc_decrypt path.
		/// </summary>
		static Delegate? cb_ecc_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB;

		static Delegate GetEcc_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler ()
		{
			if (cb_ecc_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB == null)
				cb_ecc_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLL_L) n_Ecc_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB);
			return cb_ecc_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB;
		}

		/// <summary>
		/// Inbound decrypt: copies the Java byte array into a managed array, passes it to the
		/// managed override, and afterwards writes back any changes the override made.
		/// </summary>
		static IntPtr n_Ecc_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB (nint jnienv, nint native__this, long p0, nint native_p1, nint native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer is used because the array reference belongs to the Java caller. p2 is
			// a managed copy, not a view of the Java array.
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte))!;
			// The managed result is copied into a new Java array, and that array's local reference
			// becomes the return value.
			global::System.IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray (__this.Ecc_decrypt (p0, p1, p2));
			// Copies the possibly changed managed bytes back into the caller's Java array, so
			// in-place writes by the override show up on the Java side.
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}

		//  Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ecc_decrypt' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[3][@type='byte[]']]"
		[Register ("ecc_decrypt", "(JLcom/galvivo/crypto/foundation/PrivateKey;[B)[B", "GetEcc_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler")]
		public virtual unsafe byte[] Ecc_decrypt (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1, byte[] p2)
		{
			// Copies p2 into a new Java byte array before the call; for example, a 16-byte input
			// yields a 16-element Java array holding the same bytes. This method owns that local
			// reference and releases it in the finally when p2 is not null.
			var native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			// Signature: a long, a PrivateKey and a byte array, returning a byte array.
			const string __id = "ecc_decrypt.(JLcom/galvivo/crypto/foundation/PrivateKey;[B)[B";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The Java array handle goes into the buffer, not the managed array.
				__args [2] = new JniArgumentValue (native_p2);
				// Object invoke, because the result is a Java array reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned byte[] is a fresh managed copy of the Java result, and its length
				// comes from the Java array.
				return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte))!;
			} finally {
				// The null check covers both steps, since with no managed array there is nothing
				// to copy back into.
				if (p2 != null) {
					// The copy-back has to run before DeleteLocalRef, because the handle is
					// invalid once deleted. It also makes any writes the Java side made to the
					// input array visible in p2.
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					// Releases the input array reference so that repeated calls do not pile up
					// local references in the current JNI frame.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				global::System.GC.KeepAlive (p1);
				// p2 stays alive along with p1 until after the copy-back.
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cached delegate for the inbound ecc_decryptedLen path.
		/// </summary>
		static Delegate? cb_ecc_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I;

		static Delegate GetEcc_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler ()
		{
			if (cb_ecc_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I == null)
				cb_ecc_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLI_I) n_Ecc_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I);
			return cb_ecc_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I;
		}

		/// <summary>
		/// Inbound ecc_decryptedLen: forwards the long, the wrapped private key and the int, then
		/// returns the int result.
		/// </summary>
		static int n_Ecc_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I (nint jnienv, nint native__this, long p0, nint native_p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.Ecc_decryptedLen (p0, p1, p2);
		}

		//  Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ecc_decryptedLen' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PrivateKey'] and parameter[3][@type='int']]"
		[Register ("ecc_decryptedLen", "(JLcom/galvivo/crypto/foundation/PrivateKey;I)I", "GetEcc_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler")]
		public virtual unsafe int Ecc_decryptedLen (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1, int p2)
		{
			// Signature: a long, a PrivateKey and an int, with an int result; no array crosses in
			// either direction.
			const string __id = "ecc_decryptedLen.(JLcom/galvivo/crypto/foundation/PrivateKey;I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				// A null key becomes the zero handle; otherwise the peer's handle is passed.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the key wrapper alive for the length of the Java call.
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for the inbound ecc_encrypt path.
		/// </summary>
		static Delegate? cb_ecc_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB;

		static Delegate GetEcc_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayBHandler ()
		{
			if (cb_ecc_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB == null)
				cb_ecc_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLL_L) n_Ecc_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB);
			return cb_ecc_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB;
		}

		/// <summary>
		/// Inbound encrypt: mirrors the decrypt callback, except the object argument is wrapped as
		/// IPublicKey.
		/// </summary>
		static IntPtr n_Ecc_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB (nint jnienv, nint native__this, long p0, nint native_p1, nint native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The Java input array is copied into managed memory; the caller still owns the
			// original reference.
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte))!;
			// The override's result is copied into a new Java byte array, and that array's local
			// reference is returned.
			global::System.IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray (__this.Ecc_encrypt (p0, p1, p2));
			// The write-back keeps the Java input array in step with any changes the override made
			// to p2.
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}

		//  Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ecc_encrypt' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[3][@type='byte[]']]"
		[Register ("ecc_encrypt", "(JLcom/galvivo/crypto/foundation/PublicKey;[B)[B", "GetEcc_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayBHandler")]
		public virtual unsafe byte[] Ecc_encrypt (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1, byte[] p2)
		{
			// Copies the managed input into a new local Java array that this method owns until the
			// finally.
			var native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			// Signature: a long, a PublicKey and a byte array, returning a byte array.
			const string __id = "ecc_encrypt.(JLcom/galvivo/crypto/foundation/PublicKey;[B)[B";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The Java copy of the input, not p2 itself, goes into slot 2.
				__args [2] = new JniArgumentValue (native_p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Copies the Java result into a new managed array and releases the local reference
				// to it.
				return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte))!;
			} finally {
				// Both cleanup steps depend on p2 being non-null.
				if (p2 != null) {
					// Pulls back into p2 any bytes the Java method changed in its input array;
					// this has to happen before the reference is deleted.
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					// Frees the local reference created at the start of the method.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				// The key wrapper and the input array both stay reachable until the cleanup has
				// run.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cached delegate for the inbound ecc_encryptedLen path.
		/// </summary>
		static Delegate? cb_ecc_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I;

		static Delegate GetEcc_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_IHandler ()
		{
			if (cb_ecc_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I == null)
				cb_ecc_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLI_I) n_Ecc_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I);
			return cb_ecc_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I;
		}

		/// <summary>
		/// Inbound ecc_encryptedLen: forwards the long, the wrapped public key and the int, then
		/// returns the int result.
		/// </summary>
		static int n_Ecc_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I (nint jnienv, nint native__this, long p0, nint native_p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.Ecc_encryptedLen (p0, p1, p2);
		}

		//  Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='ecc_encryptedLen' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.PublicKey'] and parameter[3][@type='int']]"
		[Register ("ecc_encryptedLen", "(JLcom/galvivo/crypto/foundation/PublicKey;I)I", "GetEcc_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_IHandler")]
		public virtual unsafe int Ecc_encryptedLen (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey? p1, int p2)
		{
			// Signature: a long, a PublicKey and an int, with an int result.
			const string __id = "ecc_encryptedLen.(JLcom/galvivo/crypto/foundation/PublicKey;I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				// A null key becomes the zero handle; a non-null key must be a Java.Lang.Object.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the key wrapper alive until the Java call returns.
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for the inbound ecc_exportPrivateKey path, whose result is an object
		/// reference.
		/// </summary>
		static Delegate? cb_ecc_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_;

		static Delegate GetEcc_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_ecc_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_ecc_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Ecc_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_ecc_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Inbound ecc_exportPrivateKey: the managed override returns an object, which has to
		/// become a JNI handle before it can go back to Java.
		/// </summary>
		static IntPtr n_Ecc_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ (nint jnienv, nint native__this, long p0, nint native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the private key reference without taking ownership of it.
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed result into a local JNI reference, which is
			// handed to Java as the return value.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Ecc_exportPrivateKey (p0, p1));
		}
	}
}
