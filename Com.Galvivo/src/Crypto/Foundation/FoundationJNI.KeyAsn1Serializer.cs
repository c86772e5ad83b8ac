/*
 * Wraps Java methods on a FoundationJNI peer that create, configure and close key ASN.1
 * serializers, set up deserializers and query key info; most of them take a long as their first
 * argument. Each Java method is backed by three members. A public virtual method calls Java
 * through _members.InstanceMethods with a "name.descriptor" id. A static n_ callback lets Java
 * call back in: it resolves the managed peer and runs the virtual method, so a managed override
 * takes effect. A Get…Handler connector, named in the Register attribute, lazily builds that
 * callback's delegate and caches it in a static cb_ field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	public partial class FoundationJNI : global::Java.Lang.Object {


#pragma warning disable 0169
		/// <summary>
		/// Connector for keyAsn1Deserializer_setAsn1Reader, named in the Register attribute below.
		/// It builds the delegate only on the first request and keeps it in a static field, so
		/// later requests get the same instance and the delegate stays reachable for as long as the
		/// type is loaded.
		/// </summary>
		static Delegate GetKeyAsn1Deserializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_Handler ()
		{
			// The cast picks the delegate type whose shape matches
			// n_KeyAsn1Deserializer_setAsn1Reader_…: two IntPtr pointers, a long, an object handle
			// and no result. A mismatch here would not compile, because the method group must fit
			// the delegate.
			if (cb_keyAsn1Deserializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_ == null)
				cb_keyAsn1Deserializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_KeyAsn1Deserializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_);
			return cb_keyAsn1Deserializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_;
		}

		/// <summary>
		/// Runs when Java calls keyAsn1Deserializer_setAsn1Reader on a peer whose managed class
		/// overrides it. The long p0 passes through unchanged, and the object handle is turned back
		/// into a managed wrapper first.
		/// </summary>
		static void n_KeyAsn1Deserializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			// DoNotTransfer leaves the incoming references with the JNI caller, so the lookup must
			// not delete them.
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero native_p1, meaning a Java null, yields a null p1, which is then passed on as
			// is.
			global::Com.Galvivo.Crypto.Foundation.IAsn1Reader p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Reader> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Calling through the virtual method, not the Java side, is what lets a managed
			// subclass's override handle the call coming from Java.
			__this.KeyAsn1Deserializer_setAsn1Reader (p0, p1);
		}
#pragma warning restore 0169
		[global::Android.Runtime.Register ("keyAsn1Deserializer_setAsn1Reader", "(JLcom/galvivo/crypto/foundation/Asn1Reader;)V", "GetKeyAsn1Deserializer_setAsn1Reader_JLcom_galvivo_crypto_foundation_Asn1Reader_Handler")]
		public virtual unsafe void KeyAsn1Deserializer_setAsn1Reader (long p0, global::Com.Galvivo.Crypto.Foundation.IAsn1Reader p1)
		{
			// The id joins the Java method name and its JNI descriptor. J is a long, L…; is an
			// object of that class and V is void. Both halves must match the Java declaration
			// exactly, or the method cannot be resolved.
			const string __id = "keyAsn1Deserializer_setAsn1Reader.(JLcom/galvivo/crypto/foundation/Asn1Reader;)V";
			try {
				// Two argument slots live on the stack for this call only. Their order must follow
				// the descriptor: the long first, then the reader handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null reader goes to Java as IntPtr.Zero, which Java sees as null. A non-null
				// reader must derive from Java.Lang.Object, or the cast throws
				// InvalidCastException before Java is called.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even if the Java call throws. It keeps p1 reachable until the call has
				// returned, so its handle cannot be released while Java may still be using it.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for keyAsn1Deserializer_setupDefaults. It caches the delegate in the same lazy
		/// way as above; the callback takes only the long after the two pointers and returns
		/// nothing.
		/// </summary>
		static Delegate GetKeyAsn1Deserializer_setupDefaults_JHandler ()
		{
			if (cb_keyAsn1Deserializer_setupDefaults_J == null)
				cb_keyAsn1Deserializer_setupDefaults_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_KeyAsn1Deserializer_setupDefaults_J);
			return cb_keyAsn1Deserializer_setupDefaults_J;
		}

		/// <summary>
		/// Only the peer has to be resolved here, because the single argument is a primitive long
		/// that needs no conversion.
		/// </summary>
		static void n_KeyAsn1Deserializer_setupDefaults_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.KeyAsn1Deserializer_setupDefaults (p0);
		}
#pragma warning restore 0169
		[global::Android.Runtime.Register ("keyAsn1Deserializer_setupDefaults", "(J)V", "GetKeyAsn1Deserializer_setupDefaults_JHandler")]
		public virtual unsafe void KeyAsn1Deserializer_setupDefaults (long p0)
		{
			const string __id = "keyAsn1Deserializer_setupDefaults.(J)V";
			// No try/finally is needed, since no managed object is passed that has to be kept
			// alive across the call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for keyAsn1Serializer_close. It creates the (pointer, pointer, long) void
		/// delegate on first use and returns the cached one afterwards.
		/// </summary>
		static Delegate GetKeyAsn1Serializer_close_JHandler ()
		{
			if (cb_keyAsn1Serializer_close_J == null)
				cb_keyAsn1Serializer_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_KeyAsn1Serializer_close_J);
			return cb_keyAsn1Serializer_close_J;
		}

		/// <summary>
		/// Java-to-managed entry for keyAsn1Serializer_close. It forwards p0 to the virtual method
		/// so an override receives it.
		/// </summary>
		static void n_KeyAsn1Serializer_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.KeyAsn1Serializer_close (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Register attribute links the Java name, the descriptor "(J)V" and the connector
		/// above; renaming any of them breaks the link between the Java and managed methods.
		/// </summary>
		[global::Android.Runtime.Register ("keyAsn1Serializer_close", "(J)V", "GetKeyAsn1Serializer_close_JHandler")]
		public virtual unsafe void KeyAsn1Serializer_close (long p0)
		{
			const string __id = "keyAsn1Serializer_close.(J)V";
			// With a single long argument, one stack slot is enough.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for keyAsn1Serializer_new. Its delegate type differs from the others: it takes
		/// only the two pointers and returns a long.
		/// </summary>
		static Delegate GetKeyAsn1Serializer_newHandler ()
		{
			if (cb_keyAsn1Serializer_new == null)
				cb_keyAsn1Serializer_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_KeyAsn1Serializer_new);
			return cb_keyAsn1Serializer_new;
		}

		/// <summary>
		/// The long from the virtual method is returned straight to the Java caller with no
		/// conversion.
		/// </summary>
		static long n_KeyAsn1Serializer_new (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.KeyAsn1Serializer_new ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("keyAsn1Serializer_new", "()J", "GetKeyAsn1Serializer_newHandler")]
		public virtual unsafe long KeyAsn1Serializer_new ()
		{
			const string __id = "keyAsn1Serializer_new.()J";
			// Passing null as the argument pointer matches the empty parameter list in "()J". The
			// Java long result is returned unchanged.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for keyAsn1Serializer_serializePrivateKey. Its delegate takes a long and an
		/// object handle and returns an object handle, the byte array.
		/// </summary>
		static Delegate GetKeyAsn1Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
		{
			if (cb_keyAsn1Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
				cb_keyAsn1Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_KeyAsn1Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_);
			return cb_keyAsn1Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
		}

		/// <summary>
		/// Java-to-managed entry for serializePrivateKey. It rebuilds the RawPrivateKey wrapper
		/// from native_p1 without taking ownership of the reference.
		/// </summary>
		static IntPtr n_KeyAsn1Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The managed byte[] result is copied into a new Java byte array, and that array's
			// handle is what Java receives.
			return JNIEnv.NewArray (__this.KeyAsn1Serializer_serializePrivateKey (p0, p1));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("keyAsn1Serializer_serializePrivateKey", "(JLcom/galvivo/crypto/foundation/RawPrivateKey;)[B", "GetKeyAsn1Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler")]
		public virtual unsafe byte[] KeyAsn1Serializer_serializePrivateKey (long p0, global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p1)
		{
			// "[B" in the descriptor is a Java byte array result, which is why the Java call below
			// is the object-returning variant.
			const string __id = "keyAsn1Serializer_serializePrivateKey.(JLcom/galvivo/crypto/foundation/RawPrivateKey;)[B";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// Casting to object makes the null test a plain reference comparison, not affected
				// by any == overload on RawPrivateKey. A null key goes to Java as a zero handle.
				__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the local reference from the call to the conversion, so
				// it is released after the Java array has been turned into a managed byte[].
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for keyAsn1Serializer_serializePrivateKeyInplace. Its delegate takes a long
		/// and an object handle and returns an int.
		/// </summary>
		static Delegate GetKeyAsn1Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
		{
			if (cb_keyAsn1Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
				cb_keyAsn1Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_KeyAsn1Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_);
			return cb_keyAsn1Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
		}

		/// <summary>
		/// Java-to-managed entry. The int from the virtual method goes back to Java unchanged.
		/// </summary>
		static int n_KeyAsn1Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.KeyAsn1Serializer_serializePrivateKeyInplace (p0, p1);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("keyAsn1Serializer_serializePrivateKeyInplace", "(JLcom/galvivo/crypto/foundation/RawPrivateKey;)I", "GetKeyAsn1Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler")]
		public virtual unsafe int KeyAsn1Serializer_serializePrivateKeyInplace (long p0, global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p1)
		{
			// The descriptor ends in I, so the Java method returns an int, and the Int32 variant
			// of the call is used below.
			const string __id = "keyAsn1Serializer_serializePrivateKeyInplace.(JLcom/galvivo/crypto/foundation/RawPrivateKey;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The int is returned exactly as Java produced it; nothing here checks or
				// interprets its value.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for keyAsn1Serializer_serializePublicKey. It mirrors the private-key connector
		/// but is bound to the RawPublicKey overload.
		/// </summary>
		static Delegate GetKeyAsn1Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
		{
			if (cb_keyAsn1Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ == null)
				cb_keyAsn1Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_KeyAsn1Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_);
			return cb_keyAsn1Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
		}

		/// <summary>
		/// Java-to-managed entry for serializePublicKey. It rebuilds the RawPublicKey wrapper with
		/// DoNotTransfer, then returns the serialized bytes as a new Java array.
		/// </summary>
		static IntPtr n_KeyAsn1Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.KeyAsn1Serializer_serializePublicKey (p0, p1));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("keyAsn1Serializer_serializePublicKey", "(JLcom/galvivo/crypto/foundation/RawPublicKey;)[B", "GetKeyAsn1Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
		public virtual unsafe byte[] KeyAsn1Serializer_serializePublicKey (long p0, global::Com.Galvivo.Crypto.Foundation.RawPublicKey p1)
		{
			// Same "[B" return shape as serializePrivateKey, but the parameter class in the
			// descriptor is RawPublicKey. Java matches on the full descriptor, so mixing up the
			// two key types would not resolve.
			const string __id = "keyAsn1Serializer_serializePublicKey.(JLcom/galvivo/crypto/foundation/RawPublicKey;)[B";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Java byte array is turned into a managed byte[], and the local reference is
				// released in the process.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// The key stays reachable until Java has returned, so its handle remains valid for
				// the whole call.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for keyAsn1Serializer_serializePublicKeyInplace, with a (long, object) to int
		/// delegate.
		/// </summary>
		static Delegate GetKeyAsn1Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
		{
			if (cb_keyAsn1Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_ == null)
				cb_keyAsn1Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_KeyAsn1Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_);
			return cb_keyAsn1Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_;
		}

		/// <summary>
		/// Java-to-managed entry. It resolves the peer and the public key, then returns the
		/// override's int as is.
		/// </summary>
		static int n_KeyAsn1Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.KeyAsn1Serializer_serializePublicKeyInplace (p0, p1);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("keyAsn1Serializer_serializePublicKeyInplace", "(JLcom/galvivo/crypto/foundation/RawPublicKey;)I", "GetKeyAsn1Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
		public virtual unsafe int KeyAsn1Serializer_serializePublicKeyInplace (long p0, global::Com.Galvivo.Crypto.Foundation.RawPublicKey p1)
		{
			const string __id = "keyAsn1Serializer_serializePublicKeyInplace.(JLcom/galvivo/crypto/foundation/RawPublicKey;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for keyAsn1Serializer_serializedPrivateKeyLen, built and cached on first
		/// request.
		/// </summary>
		static Delegate GetKeyAsn1Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
		{
			if (cb_keyAsn1Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
				cb_keyAsn1Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_KeyAsn1Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_);
			return cb_keyAsn1Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
		}

		/// <summary>
		/// Java-to-managed entry. It forwards the long and the resolved RawPrivateKey, then returns
		/// the int result to Java.
		/// </summary>
		static int n_KeyAsn1Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.KeyAsn1Serializer_serializedPrivateKeyLen (p0, p1);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("keyAsn1Serializer_serializedPrivateKeyLen", "(JLcom/galvivo/crypto/foundation/RawPrivateKey;)I", "GetKeyAsn1Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler")]
		public virtual unsafe int KeyAsn1Serializer_serializedPrivateKeyLen (long p0, global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p1)
		{
			// Takes a private key and returns an int, the same shape as
			// serializePrivateKeyInplace. Only the name in the id tells the two methods apart.
			const string __id = "keyAsn1Serializer_serializedPrivateKeyLen.(JLcom/galvivo/crypto/foundation/RawPrivateKey;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The int from Java is passed back to the caller unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for keyAsn1Serializer_serializedPublicKeyLen, caching its delegate in its own
		/// static field.
		/// </summary>
		static Delegate GetKeyAsn1Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
		{
			if (cb_keyAsn1Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_ == null)
				cb_keyAsn1Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_KeyAsn1Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_);
			return cb_keyAsn1Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_;
		}

		/// <summary>
		/// Java-to-managed entry. It converts native_p1 to a RawPublicKey and returns the virtual
		/// method's int.
		/// </summary>
		static int n_KeyAsn1Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.KeyAsn1Serializer_serializedPublicKeyLen (p0, p1);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("keyAsn1Serializer_serializedPublicKeyLen", "(JLcom/galvivo/crypto/foundation/RawPublicKey;)I", "GetKeyAsn1Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
		public virtual unsafe int KeyAsn1Serializer_serializedPublicKeyLen (long p0, global::Com.Galvivo.Crypto.Foundation.RawPublicKey p1)
		{
			const string __id = "keyAsn1Serializer_serializedPublicKeyLen.(JLcom/galvivo/crypto/foundation/RawPublicKey;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for keyAsn1Serializer_setAsn1Writer. It mirrors the deserializer's
		/// setAsn1Reader connector, using an Asn1Writer handle instead.
		/// </summary>
		static Delegate GetKeyAsn1Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_Handler ()
		{
			if (cb_keyAsn1Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_ == null)
				cb_keyAsn1Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_KeyAsn1Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_);
			return cb_keyAsn1Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_;
		}

		/// <summary>
		/// Java-to-managed entry. It resolves the writer through its IAsn1Writer interface, which
		/// gives a null writer for a zero handle.
		/// </summary>
		static void n_KeyAsn1Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IAsn1Writer p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.KeyAsn1Serializer_setAsn1Writer (p0, p1);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("keyAsn1Serializer_setAsn1Writer", "(JLcom/galvivo/crypto/foundation/Asn1Writer;)V", "GetKeyAsn1Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_Handler")]
		public virtual unsafe void KeyAsn1Serializer_setAsn1Writer (long p0, global::Com.Galvivo.Crypto.Foundation.IAsn1Writer p1)
		{
			const string __id = "keyAsn1Serializer_setAsn1Writer.(JLcom/galvivo/crypto/foundation/Asn1Writer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// IAsn1Writer is an interface, so the null test is a plain reference check. A
				// non-null writer must also be a Java.Lang.Object, or the cast throws
				// InvalidCastException.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the writer reachable until Java has returned, including when the call
				// throws.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for keyAsn1Serializer_setupDefaults. This is a separate Java method from
		/// keyAsn1Deserializer_setupDefaults, even though both use "(J)V", and it has its own
		/// cached delegate.
		/// </summary>
		static Delegate GetKeyAsn1Serializer_setupDefaults_JHandler ()
		{
			if (cb_keyAsn1Serializer_setupDefaults_J == null)
				cb_keyAsn1Serializer_setupDefaults_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_KeyAsn1Serializer_setupDefaults_J);
			return cb_keyAsn1Serializer_setupDefaults_J;
		}

		/// <summary>
		/// Java-to-managed entry. It forwards p0 to the virtual method so a managed override runs.
		/// </summary>
		static void n_KeyAsn1Serializer_setupDefaults_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.KeyAsn1Serializer_setupDefaults (p0);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("keyAsn1Serializer_setupDefaults", "(J)V", "GetKeyAsn1Serializer_setupDefaults_JHandler")]
		public virtual unsafe void KeyAsn1Serializer_setupDefaults (long p0)
		{
			// Only the name separates this id from the deserializer's setupDefaults id; the
			// descriptors are the same.
			const string __id = "keyAsn1Serializer_setupDefaults.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for keyInfo_algId. Its delegate takes a long and returns an object handle.
		/// </summary>
		static Delegate GetKeyInfo_algId_JHandler ()
		{
			if (cb_keyInfo_algId_J == null)
				cb_keyInfo_algId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_KeyInfo_algId_J);
			return cb_keyInfo_algId_J;
		}

		/// <summary>
		/// Java-to-managed entry for keyInfo_algId. The managed AlgId returned by the virtual
		/// method must be turned back into a JNI handle for Java.
		/// </summary>
		static IntPtr n_KeyInfo_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives the Java caller a local reference to the AlgId's Java object,
			// rather than the wrapper's own handle.
			return JNIEnv.ToLocalJniHandle (__this.KeyInfo_algId (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor returns Lcom/galvivo/crypto/foundation/AlgId;, so the result is mapped
		/// to the bound AlgId type rather than returned as a raw handle.
		/// </summary>
		[global::Android.Runtime.Register ("keyInfo_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetKeyInfo_algId_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId KeyInfo_algId (long p0)
		{
			const string __id = "keyInfo_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The object-returning call is used because of the L…AlgId; result in the descriptor.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef passes ownership of the returned local reference to the AlgId
			// lookup, which either reuses an existing wrapper or creates one.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for keyInfo_close, using the same (long) void delegate shape as the other
		/// close method.
		/// </summary>
		static Delegate GetKeyInfo_close_JHandler ()
		{
			if (cb_keyInfo_close_J == null)
				cb_keyInfo_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_KeyInfo_close_J);
			return cb_keyInfo_close_J;
		}

		/// <summary>
		/// Java-to-managed entry. It forwards p0 to the virtual KeyInfo_close.
		/// </summary>
		static void n_KeyInfo_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.KeyInfo_close (p0);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("keyInfo_close", "(J)V", "GetKeyInfo_close_JHandler")]
		public virtual unsafe void KeyInfo_close (long p0)
		{
			const string __id = "keyInfo_close.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The long goes in the single argument slot; keyInfo_close returns nothing.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for keyInfo_compoundCipherAlgId. Its (long) object delegate has the same shape
		/// as keyInfo_algId.
		/// </summary>
		static Delegate GetKeyInfo_compoundCipherAlgId_JHandler ()
		{
			if (cb_keyInfo_compoundCipherAlgId_J == null)
				cb_keyInfo_compoundCipherAlgId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_KeyInfo_compoundCipherAlgId_J);
			return cb_keyInfo_compoundCipherAlgId_J;
		}

		/// <summary>
		/// Java-to-managed entry. It returns the override's AlgId to Java as a fresh local
		/// reference.
		/// </summary>
		static IntPtr n_KeyInfo_compoundCipherAlgId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.KeyInfo_compoundCipherAlgId (p0));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("keyInfo_compoundCipherAlgId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetKeyInfo_compoundCipherAlgId_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId KeyInfo_compoundCipherAlgId (long p0)
		{
			// Same descriptor as keyInfo_algId; only the method name differs, so the id selects
			// the method.
			const string __id = "keyInfo_compoundCipherAlgId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the returned AlgId reference and takes ownership of the local reference from
			// the call.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for keyInfo_compoundHybridCipherFirstKeyAlgId. It lazily builds and caches a
		/// (long) object delegate like the other AlgId getters.
		/// </summary>
		static Delegate GetKeyInfo_compoundHybridCipherFirstKeyAlgId_JHandler ()
		{
			if (cb_keyInfo_compoundHybridCipherFirstKeyAlgId_J == null)
				cb_keyInfo_compoundHybridCipherFirstKeyAlgId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_KeyInfo_compoundHybridCipherFirstKeyAlgId_J);
			return cb_keyInfo_compoundHybridCipherFirstKeyAlgId_J;
		}

		/// <summary>
		/// Java-to-managed entry. It calls the virtual KeyInfo_compoundHybridCipherFirstKeyAlgId on
		/// the resolved peer and hands the resulting AlgId back as a new local JNI handle.
		/// </summary>
		static IntPtr n_KeyInfo_compoundHybridCipherFirstKeyAlgId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.KeyInfo_compoundHybridCipherFirstKeyAlgId (p0));
		}
#pragma warning restore 0169
	}
}
