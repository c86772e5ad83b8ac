/*
 * Bridges managed code and the Java class FoundationJNI for salted-KDF algorithm info, a Sec1
 * serializer and a seed entropy source. Outbound, the public virtual wrappers pack their arguments
 * into a stack-allocated JniArgumentValue array. They then call the Java method named by a
 * "name.(signature)" id through _members. Inbound, static n_ callbacks find the managed peer and
 * forward to the same virtual methods, so managed overrides serve both directions. Get…Handler
 * methods named in Register attributes build each callback delegate once and cache it in a cb_
 * field. Object results cross as JNI local references the receiver takes over, and object
 * arguments stay alive until the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Galvivo.Crypto.Foundation {
	public partial class FoundationJNI : global::Java.Lang.Object {

#pragma warning disable 0169
		/// <summary>
		/// Entry point for Java calls to saltedKdfAlgInfo_algId. It resolves the managed peer for
		/// the Java receiver and runs the virtual SaltedKdfAlgInfo_algId with the same long. The
		/// AlgId it gets back is returned to the Java caller as a JNI local reference.
		/// </summary>
		static IntPtr n_SaltedKdfAlgInfo_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// DoNotTransfer leaves the receiver handle with the JNI call frame that owns it, so
			// looking up the peer does not release a reference the runtime still manages.
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle creates a local reference to the Java object behind the managed
			// AlgId, which is the form in which a native method hands an object back to Java.
			return JNIEnv.ToLocalJniHandle (__this.SaltedKdfAlgInfo_algId (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='saltedKdfAlgInfo_algId' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("saltedKdfAlgInfo_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetSaltedKdfAlgInfo_algId_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId SaltedKdfAlgInfo_algId (long p0)
		{
			// The id joins the Java method name and its JNI signature with a dot. (J) is one long
			// argument and Lcom/galvivo/crypto/foundation/AlgId; is the object return type. The
			// text must match the Java declaration, or the method lookup fails on the first call.
			const string __id = "saltedKdfAlgInfo_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";

			// stackalloc keeps the one-slot argument block on the stack only for this call, which
			// is why the method is marked unsafe.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// InvokeVirtualObjectMethod dispatches virtually, so a Java subclass override runs.
			// TransferLocalRef makes GetObject take over the returned local reference while
			// producing the managed AlgId, leaving the caller nothing to delete.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='saltedKdfAlgInfo_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("saltedKdfAlgInfo_close", "(J)V", "GetSaltedKdfAlgInfo_close_JHandler")]
		public virtual unsafe void SaltedKdfAlgInfo_close (long p0)
		{
			// Signature (J)V: one long in, nothing back.
			const string __id = "saltedKdfAlgInfo_close.(J)V";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Void invoke: the Java method runs only for its effect, so no result or reference has
			// to be managed afterwards.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The Register attribute of SaltedKdfAlgInfo_close names this method, and the runtime
		/// calls it when binding the Java native method to get the delegate that Java-side calls
		/// enter through.
		/// </summary>
		static Delegate GetSaltedKdfAlgInfo_close_JHandler ()
		{
			// The delegate is built only on the first request and reused from the cb_ field
			// afterwards. The cast to _JniMarshal_PPJ_V compiles only because
			// n_SaltedKdfAlgInfo_close_J takes two IntPtr values and a long and returns nothing.
			if (cb_saltedKdfAlgInfo_close_J == null)
				cb_saltedKdfAlgInfo_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SaltedKdfAlgInfo_close_J);
			return cb_saltedKdfAlgInfo_close_J;
		}

		/// <summary>
		/// Receives saltedKdfAlgInfo_close calls from Java and passes the long unchanged to the
		/// virtual managed method, so an override in a managed subclass handles them.
		/// </summary>
		static void n_SaltedKdfAlgInfo_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SaltedKdfAlgInfo_close (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='saltedKdfAlgInfo_hashAlgInfo' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("saltedKdfAlgInfo_hashAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetSaltedKdfAlgInfo_hashAlgInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo SaltedKdfAlgInfo_hashAlgInfo (long p0)
		{
			// The Java return type is AlgInfo, while the managed result type is the IAlgInfo
			// interface, so the returned object is requested from GetObject as an interface rather
			// than a class.
			const string __id = "saltedKdfAlgInfo_hashAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// GetObject<IAlgInfo> wraps the returned Java object in a managed type implementing
			// IAlgInfo and takes over its local reference through TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// The cached delegate has the _JniMarshal_PPJ_L shape, which matches
		/// n_SaltedKdfAlgInfo_hashAlgInfo_J: a long in and an IntPtr object reference out.
		/// </summary>
		static Delegate GetSaltedKdfAlgInfo_hashAlgInfo_JHandler ()
		{
			if (cb_saltedKdfAlgInfo_hashAlgInfo_J == null)
				cb_saltedKdfAlgInfo_hashAlgInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_SaltedKdfAlgInfo_hashAlgInfo_J);
			return cb_saltedKdfAlgInfo_hashAlgInfo_J;
		}

		/// <summary>
		/// Java callers of saltedKdfAlgInfo_hashAlgInfo land here, and the receiver handle is only
		/// borrowed for the peer lookup.
		/// </summary>
		static IntPtr n_SaltedKdfAlgInfo_hashAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The IAlgInfo result goes through ToLocalJniHandle, producing the local reference
			// this native method returns to Java.
			return JNIEnv.ToLocalJniHandle (__this.SaltedKdfAlgInfo_hashAlgInfo (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='saltedKdfAlgInfo_iterationCount' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("saltedKdfAlgInfo_iterationCount", "(J)I", "GetSaltedKdfAlgInfo_iterationCount_JHandler")]
		public virtual unsafe int SaltedKdfAlgInfo_iterationCount (long p0)
		{
			// Signature (J)I: a long goes in and a primitive int comes back by value, so no
			// reference ownership is involved.
			const string __id = "saltedKdfAlgInfo_iterationCount.(J)I";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The Java int is returned exactly as received, with no conversion or range check.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazy handler; _JniMarshal_PPJ_I fits n_SaltedKdfAlgInfo_iterationCount_J, which takes a
		/// long and returns an int.
		/// </summary>
		static Delegate GetSaltedKdfAlgInfo_iterationCount_JHandler ()
		{
			if (cb_saltedKdfAlgInfo_iterationCount_J == null)
				cb_saltedKdfAlgInfo_iterationCount_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_SaltedKdfAlgInfo_iterationCount_J);
			return cb_saltedKdfAlgInfo_iterationCount_J;
		}

		/// <summary>
		/// Inbound counterpart of SaltedKdfAlgInfo_iterationCount. The int from the managed method
		/// goes back to Java unchanged, and __ret only holds it between the call and the return.
		/// </summary>
		static int n_SaltedKdfAlgInfo_iterationCount_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.SaltedKdfAlgInfo_iterationCount (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='saltedKdfAlgInfo_new' and count(parameter)=0]"
		[Register ("saltedKdfAlgInfo_new", "()J", "GetSaltedKdfAlgInfo_newHandler")]
		public virtual unsafe long SaltedKdfAlgInfo_new ()
		{
			// Signature ()J: no arguments, and a Java long as the result.
			const string __id = "saltedKdfAlgInfo_new.()J";

			// With no arguments, null stands in for the argument block and no stackalloc is
			// needed. The Java long is returned unchanged.
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for saltedKdfAlgInfo_new; _JniMarshal_PP_J fits a callback taking only the
		/// environment and receiver pointers and returning a long.
		/// </summary>
		static Delegate GetSaltedKdfAlgInfo_newHandler ()
		{
			if (cb_saltedKdfAlgInfo_new == null)
				cb_saltedKdfAlgInfo_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_SaltedKdfAlgInfo_new);
			return cb_saltedKdfAlgInfo_new;
		}

		/// <summary>
		/// Java calls of saltedKdfAlgInfo_new come here and get back whatever long the virtual
		/// SaltedKdfAlgInfo_new returns.
		/// </summary>
		static long n_SaltedKdfAlgInfo_new (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SaltedKdfAlgInfo_new ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='saltedKdfAlgInfo_salt' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("saltedKdfAlgInfo_salt", "(J)[B", "GetSaltedKdfAlgInfo_salt_JHandler")]
		public virtual unsafe byte[] SaltedKdfAlgInfo_salt (long p0)
		{
			// Signature (J)[B: a long in and a Java byte array out.
			const string __id = "saltedKdfAlgInfo_salt.(J)[B";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// JNIEnv.GetArray copies the returned Java byte[] into a new managed byte[] and takes
			// over the local reference through TransferLocalRef. Later writes to the managed copy
			// do not reach the Java array.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as the other handlers; _JniMarshal_PPJ_L is used because the byte[]
		/// travels as an object reference.
		/// </summary>
		static Delegate GetSaltedKdfAlgInfo_salt_JHandler ()
		{
			if (cb_saltedKdfAlgInfo_salt_J == null)
				cb_saltedKdfAlgInfo_salt_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_SaltedKdfAlgInfo_salt_J);
			return cb_saltedKdfAlgInfo_salt_J;
		}

		/// <summary>
		/// Receives saltedKdfAlgInfo_salt calls from Java and turns the managed byte[] result back
		/// into a Java array.
		/// </summary>
		static IntPtr n_SaltedKdfAlgInfo_salt_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.SaltedKdfAlgInfo_salt (p0);
			// JNIEnv.NewArray copies the managed bytes into a newly created Java byte[] and
			// returns a local reference, so Java gets a copy rather than the managed array itself.
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='sec1Serializer_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("sec1Serializer_close", "(J)V", "GetSec1Serializer_close_JHandler")]
		public virtual unsafe void Sec1Serializer_close (long p0)
		{
			// Signature (J)V, with the same marshaling as SaltedKdfAlgInfo_close but a different
			// Java method.
			const string __id = "sec1Serializer_close.(J)V";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The long is forwarded untouched, and the method returns once the Java call
			// completes.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for sec1Serializer_close, created on first use and cached in its cb_ field.
		/// </summary>
		static Delegate GetSec1Serializer_close_JHandler ()
		{
			if (cb_sec1Serializer_close_J == null)
				cb_sec1Serializer_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Sec1Serializer_close_J);
			return cb_sec1Serializer_close_J;
		}

		/// <summary>
		/// Java-side sec1Serializer_close calls are routed to the virtual managed method with the
		/// same long.
		/// </summary>
		static void n_Sec1Serializer_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Sec1Serializer_close (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='sec1Serializer_new' and count(parameter)=0]"
		[Register ("sec1Serializer_new", "()J", "GetSec1Serializer_newHandler")]
		public virtual unsafe long Sec1Serializer_new ()
		{
			// Signature ()J: no arguments, and a Java long as the result.
			const string __id = "sec1Serializer_new.()J";

			// No argument block is needed, so null is passed, and the long from Java comes back
			// unchanged.
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for sec1Serializer_new, using the same _JniMarshal_PP_J shape as
		/// saltedKdfAlgInfo_new.
		/// </summary>
		static Delegate GetSec1Serializer_newHandler ()
		{
			if (cb_sec1Serializer_new == null)
				cb_sec1Serializer_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Sec1Serializer_new);
			return cb_sec1Serializer_new;
		}

		/// <summary>
		/// Java calls of sec1Serializer_new are answered with the long from the virtual managed
		/// Sec1Serializer_new.
		/// </summary>
		static long n_Sec1Serializer_new (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Sec1Serializer_new ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='sec1Serializer_serializePrivateKey' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.RawPrivateKey']]"
		[Register ("sec1Serializer_serializePrivateKey", "(JLcom/galvivo/crypto/foundation/RawPrivateKey;)[B", "GetSec1Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler")]
		public virtual unsafe byte[] Sec1Serializer_serializePrivateKey (long p0, global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p1)
		{
			// Signature (JLcom/galvivo/crypto/foundation/RawPrivateKey;)[B: a long and a
			// RawPrivateKey object go in, and a Java byte[] comes back.
			const string __id = "sec1Serializer_serializePrivateKey.(JLcom/galvivo/crypto/foundation/RawPrivateKey;)[B";

			// The try/finally spans the whole call, so the key's managed peer stays reachable even
			// if the invoke or the array copy throws.
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null key is sent as IntPtr.Zero, which Java sees as null. Otherwise the
				// existing handle of the key's Java object is passed without creating a new
				// reference.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetArray copies the returned Java array into a managed byte[] and takes
				// ownership of the local reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Without KeepAlive, the collector could finalize the key peer during the Java
				// call and release the Java object whose handle was just passed.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PPJL_L delegate shape matches a callback taking a long and an object
		/// handle and returning an object handle.
		/// </summary>
		static Delegate GetSec1Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
		{
			if (cb_sec1Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
				cb_sec1Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Sec1Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_);
			return cb_sec1Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
		}

		/// <summary>
		/// Java callers of sec1Serializer_serializePrivateKey land here. Both handles are wrapped
		/// without taking ownership, the managed method produces the bytes, and NewArray returns
		/// them to Java as a new byte[].
		/// </summary>
		static IntPtr n_Sec1Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero handle yields a null RawPrivateKey, so the managed method receives null
			// exactly when Java passed null.
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.Sec1Serializer_serializePrivateKey (p0, p1);
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='sec1Serializer_serializePrivateKeyInplace' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.RawPrivateKey']]"
		[Register ("sec1Serializer_serializePrivateKeyInplace", "(JLcom/galvivo/crypto/foundation/RawPrivateKey;)I", "GetSec1Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler")]
		public virtual unsafe int Sec1Serializer_serializePrivateKeyInplace (long p0, global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p1)
		{
			// Signature (JLcom/galvivo/crypto/foundation/RawPrivateKey;)I: the same inputs as
			// serializePrivateKey, but the Java result is an int instead of a byte[].
			const string __id = "sec1Serializer_serializePrivateKeyInplace.(JLcom/galvivo/crypto/foundation/RawPrivateKey;)I";

			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The int is returned directly from inside the try, so no array conversion
				// follows, and KeepAlive still runs after the call.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate of shape _JniMarshal_PPJL_I: a long and an object handle in, an int out.
		/// </summary>
		static Delegate GetSec1Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
		{
			if (cb_sec1Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
				cb_sec1Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_Sec1Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_);
			return cb_sec1Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
		}

		/// <summary>
		/// Inbound path for sec1Serializer_serializePrivateKeyInplace. The int from the managed
		/// override is returned to Java unchanged.
		/// </summary>
		static int n_Sec1Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Sec1Serializer_serializePrivateKeyInplace (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='sec1Serializer_serializePublicKey' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.RawPublicKey']]"
		[Register ("sec1Serializer_serializePublicKey", "(JLcom/galvivo/crypto/foundation/RawPublicKey;)[B", "GetSec1Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
		public virtual unsafe byte[] Sec1Serializer_serializePublicKey (long p0, global::Com.Galvivo.Crypto.Foundation.RawPublicKey p1)
		{
			// Public-key counterpart of Sec1Serializer_serializePrivateKey, marshaled the same way
			// but with a RawPublicKey as the second argument.
			const string __id = "sec1Serializer_serializePublicKey.(JLcom/galvivo/crypto/foundation/RawPublicKey;)[B";

			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// As with the private key, the Java byte[] result is copied into a new managed
				// array and its local reference is consumed.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Keeps the RawPublicKey peer alive until the Java call and the array copy are
				// finished.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		static Delegate GetSec1Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
		{
			if (cb_sec1Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ == null)
				cb_sec1Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Sec1Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_);
			return cb_sec1Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
		}

		/// <summary>
		/// Java calls of sec1Serializer_serializePublicKey arrive here, and the borrowed
		/// RawPublicKey handle is wrapped without transferring ownership.
		/// </summary>
		static IntPtr n_Sec1Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.Sec1Serializer_serializePublicKey (p0, p1);
			// The managed bytes are copied into a fresh Java byte[], whose local reference becomes
			// the native return value.
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='sec1Serializer_serializePublicKeyInplace' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.RawPublicKey']]"
		[Register ("sec1Serializer_serializePublicKeyInplace", "(JLcom/galvivo/crypto/foundation/RawPublicKey;)I", "GetSec1Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
		public virtual unsafe int Sec1Serializer_serializePublicKeyInplace (long p0, global::Com.Galvivo.Crypto.Foundation.RawPublicKey p1)
		{
			// Signature (JLcom/galvivo/crypto/foundation/RawPublicKey;)I: a long and a
			// RawPublicKey in, an int out.
			const string __id = "sec1Serializer_serializePublicKeyInplace.(JLcom/galvivo/crypto/foundation/RawPublicKey;)I";

			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The Java int is returned unchanged, and the finally still keeps the key
				// reachable until the call has returned.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		static Delegate GetSec1Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
		{
			if (cb_sec1Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_ == null)
				cb_sec1Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_Sec1Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_);
			return cb_sec1Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_;
		}

		/// <summary>
		/// Routes Java's sec1Serializer_serializePublicKeyInplace to the virtual managed method and
		/// returns its int as is.
		/// </summary>
		static int n_Sec1Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Sec1Serializer_serializePublicKeyInplace (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='sec1Serializer_serializedPrivateKeyLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.RawPrivateKey']]"
		[Register ("sec1Serializer_serializedPrivateKeyLen", "(JLcom/galvivo/crypto/foundation/RawPrivateKey;)I", "GetSec1Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler")]
		public virtual unsafe int Sec1Serializer_serializedPrivateKeyLen (long p0, global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p1)
		{
			// Sends the long and a RawPrivateKey to Java and returns the int it produces. The key
			// is marshaled as in the serialize calls: null becomes a zero handle, and the peer is
			// kept alive for the call.
			const string __id = "sec1Serializer_serializedPrivateKeyLen.(JLcom/galvivo/crypto/foundation/RawPrivateKey;)I";

			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		static Delegate GetSec1Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
		{
			if (cb_sec1Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
				cb_sec1Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_Sec1Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_);
			return cb_sec1Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
		}

		/// <summary>
		/// Inbound version of Sec1Serializer_serializedPrivateKeyLen. A null Java key arrives as a
		/// null managed RawPrivateKey.
		/// </summary>
		static int n_Sec1Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Sec1Serializer_serializedPrivateKeyLen (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='sec1Serializer_serializedPublicKeyLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.RawPublicKey']]"
		[Register ("sec1Serializer_serializedPublicKeyLen", "(JLcom/galvivo/crypto/foundation/RawPublicKey;)I", "GetSec1Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
		public virtual unsafe int Sec1Serializer_serializedPublicKeyLen (long p0, global::Com.Galvivo.Crypto.Foundation.RawPublicKey p1)
		{
			// Same marshaling as Sec1Serializer_serializedPrivateKeyLen, with a RawPublicKey as
			// the second argument.
			const string __id = "sec1Serializer_serializedPublicKeyLen.(JLcom/galvivo/crypto/foundation/RawPublicKey;)I";

			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		static Delegate GetSec1Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
		{
			if (cb_sec1Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_ == null)
				cb_sec1Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_Sec1Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_);
			return cb_sec1Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_;
		}

		/// <summary>
		/// Java calls of sec1Serializer_serializedPublicKeyLen reach the virtual managed method
		/// here, and the int result passes back unchanged.
		/// </summary>
		static int n_Sec1Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Sec1Serializer_serializedPublicKeyLen (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='sec1Serializer_setAsn1Writer' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Asn1Writer']]"
		[Register ("sec1Serializer_setAsn1Writer", "(JLcom/galvivo/crypto/foundation/Asn1Writer;)V", "GetSec1Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_Handler")]
		public virtual unsafe void Sec1Serializer_setAsn1Writer (long p0, global::Com.Galvivo.Crypto.Foundation.IAsn1Writer p1)
		{
			// Signature (JLcom/galvivo/crypto/foundation/Asn1Writer;)V: a long and an Asn1Writer
			// in, nothing back.
			const string __id = "sec1Serializer_setAsn1Writer.(JLcom/galvivo/crypto/foundation/Asn1Writer;)V";

			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// The writer is typed as the IAsn1Writer interface and cast to Java.Lang.Object to
				// get its handle. A non-null writer must therefore derive from Java.Lang.Object,
				// or the cast throws InvalidCastException before Java is called.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds the writer's managed peer reachable until the Java call has returned.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate of shape _JniMarshal_PPJL_V: a long and an object handle in, no result.
		/// </summary>
		static Delegate GetSec1Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_Handler ()
		{
			if (cb_sec1Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_ == null)
				cb_sec1Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Sec1Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_);
			return cb_sec1Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_;
		}

		static void n_Sec1Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject<IAsn1Writer> wraps the borrowed Java writer in a managed type implementing
			// the interface, or yields null for a zero handle.
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Sec1Serializer_setAsn1Writer (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='sec1Serializer_setupDefaults' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("sec1Serializer_setupDefaults", "(J)V", "GetSec1Serializer_setupDefaults_JHandler")]
		public virtual unsafe void Sec1Serializer_setupDefaults (long p0)
		{
			// Signature (J)V: the long is the only argument, and there is no result.
			const string __id = "sec1Serializer_setupDefaults.(J)V";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Forwards the long to Java's sec1Serializer_setupDefaults through virtual dispatch.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		static Delegate GetSec1Serializer_setupDefaults_JHandler ()
		{
			if (cb_sec1Serializer_setupDefaults_J == null)
				cb_sec1Serializer_setupDefaults_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Sec1Serializer_setupDefaults_J);
			return cb_sec1Serializer_setupDefaults_J;
		}

		/// <summary>
		/// Java calls of sec1Serializer_setupDefaults are routed to the virtual managed method with
		/// the same long.
		/// </summary>
		static void n_Sec1Serializer_setupDefaults_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Sec1Serializer_setupDefaults (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='seedEntropySource_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("seedEntropySource_close", "(J)V", "GetSeedEntropySource_close_JHandler")]
		public virtual unsafe void SeedEntropySource_close (long p0)
		{
			const string __id = "seedEntropySource_close.(J)V";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Same void marshaling as the other close wrappers, aimed at Java's
			// seedEntropySource_close.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		static Delegate GetSeedEntropySource_close_JHandler ()
		{
			if (cb_seedEntropySource_close_J == null)
				cb_seedEntropySource_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SeedEntropySource_close_J);
			return cb_seedEntropySource_close_J;
		}

		/// <summary>
		/// Java-side seedEntropySource_close calls reach the managed SeedEntropySource_close here,
		/// with the long unchanged.
		/// </summary>
		static void n_SeedEntropySource_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SeedEntropySource_close (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for Java's seedEntropySource_gather. _JniMarshal_PPJI_L fits a callback taking a
		/// long and an int and returning an object handle.
		/// </summary>
		static Delegate GetSeedEntropySource_gather_JIHandler ()
		{
			if (cb_seedEntropySource_gather_JI == null)
				cb_seedEntropySource_gather_JI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJI_L) n_SeedEntropySource_gather_JI);
			return cb_seedEntropySource_gather_JI;
		}

		/// <summary>
		/// Forwards the long and the int unchanged to the managed SeedEntropySource_gather. The
		/// resulting byte[] is copied into a new Java array by NewArray, whose local reference
		/// becomes the native return value.
		/// </summary>
		static IntPtr n_SeedEntropySource_gather_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.SeedEntropySource_gather (p0, p1);
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169
	}
}
#pragma warning restore 1591
