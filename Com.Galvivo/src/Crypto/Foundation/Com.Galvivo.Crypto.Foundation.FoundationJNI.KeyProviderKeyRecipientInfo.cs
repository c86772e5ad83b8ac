/*
 * Connects the keyProvider, keyRecipientInfoList and keyRecipientInfo entry points of the Java
 * class FoundationJNI to managed virtual methods, with calls going in both directions. Each public
 * method packs its arguments into a stack array of JniArgumentValue and calls the Java method
 * through _members. It names that method by a "name.signature" string, then converts the returned
 * reference, array or primitive into managed form. Each static Get…Handler builds a delegate
 * around the matching n_ method once and caches it in a static cb_ field; Java reaches that
 * delegate when it calls a managed override. The n_ method finds the managed peer, converts the
 * Java arguments, calls the virtual method and hands the result back as a JNI value. The Register
 * attribute ties the Java name, the JNI signature and the handler getter name together, so a
 * change to one must be matched in the others and in the lookup string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']"
	public partial class FoundationJNI : global::Java.Lang.Object {


		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyProvider_importPrivateKey' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
		[Register ("keyProvider_importPrivateKey", "(J[B)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetKeyProvider_importPrivateKey_JarrayBHandler")]
		public unsafe virtual Com.Galvivo.Crypto.Foundation.IPrivateKey KeyProvider_importPrivateKey (long p0, byte[] p1)
		{
			// NewArray creates a Java byte[] holding a copy of p1, so the Java side works on its
			// own array, never on managed memory; when p1 is null the copy-back and release in the
			// finally block are skipped.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			try {
				// The two argument slots live on the stack for this call only, and their order
				// must follow the JNI signature (J, then [B): the long first, the array handle
				// second.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The lookup key is the Java method name and its JNI signature joined by a dot; if
				// it stops matching the Register values or the Java class, the Java method cannot
				// be found.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("keyProvider_importPrivateKey.(J[B)Lcom/galvivo/crypto/foundation/PrivateKey;", this, __args);
				// TransferLocalRef hands the local reference Java returned to the IPrivateKey
				// wrapper, which takes over releasing it; a null Java result gives null here.
				return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The finally block runs even if the Java call throws, so the Java array's local
				// reference is still released on failure.
				if (p1 != null) {
					// Copies whatever Java left in its array back into p1, so a caller that reuses
					// p1 sees any change the Java method made to the bytes.
					if (p1 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					// Releasing the local reference right away keeps repeated calls on one thread
					// from filling the JNI local reference table.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				// KeepAlive holds p1 reachable until the call and the copy-back have finished, so
				// the collector cannot reclaim it mid-call.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Returns the callback used when Java dispatches keyProvider_importPublicKey to a managed
		/// override; the delegate is built on first request and then reused from
		/// cb_keyProvider_importPublicKey_JarrayB.
		/// </summary>
		static Delegate GetKeyProvider_importPublicKey_JarrayBHandler ()
		{
			if (cb_keyProvider_importPublicKey_JarrayB == null)
				cb_keyProvider_importPublicKey_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_KeyProvider_importPublicKey_JarrayB);
			return cb_keyProvider_importPublicKey_JarrayB;
		}

		/// <summary>
		/// Java-side entry for keyProvider_importPublicKey: the long arrives unchanged, the byte[]
		/// arrives as a raw array handle, and the returned IntPtr must be a JNI reference Java can
		/// use.
		/// </summary>
		static IntPtr n_KeyProvider_importPublicKey_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			// DoNotTransfer is used because the references belong to the Java caller; the lookup
			// only finds or wraps the peer and must not release them.
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray makes a managed copy of the Java array; a null handle gives a null p1,
			// which the copy-back below skips.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// ToLocalJniHandle gives Java a new local reference to the key object the override
			// returned, or a zero handle when it returned null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.KeyProvider_importPublicKey (p0, p1));
			// Pushing the managed bytes back into the Java array mirrors the copy-back in the
			// outbound methods, so the Java caller sees any change the override made.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyProvider_importPublicKey' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
		[Register ("keyProvider_importPublicKey", "(J[B)Lcom/galvivo/crypto/foundation/PublicKey;", "GetKeyProvider_importPublicKey_JarrayBHandler")]
		public unsafe virtual Com.Galvivo.Crypto.Foundation.IPublicKey KeyProvider_importPublicKey (long p0, byte[] p1)
		{
			// Same array marshalling as KeyProvider_importPrivateKey; only the Java method, its
			// return type and the managed interface differ.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The JNI return type in this key (PublicKey) is what allows the result below to
				// be wrapped as IPublicKey.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("keyProvider_importPublicKey.(J[B)Lcom/galvivo/crypto/foundation/PublicKey;", this, __args);
				// Ownership of the returned local reference moves to the IPublicKey wrapper; the
				// caller gets null when Java returns null.
				return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Even when the Java call throws, p1 still receives Java's copy of the bytes and
				// the array's local reference is freed.
				if (p1 != null) {
					if (p1 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps p1 reachable until the Java call and the copy-back are done.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for keyProvider_new; its delegate takes only the JNI environment and the Java
		/// object and returns a long, matching the ()J signature.
		/// </summary>
		static Delegate GetKeyProvider_newHandler ()
		{
			if (cb_keyProvider_new == null)
				cb_keyProvider_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_KeyProvider_new);
			return cb_keyProvider_new;
		}

		/// <summary>
		/// The long from the managed override goes back to Java as is; primitives need no handle
		/// conversion or release.
		/// </summary>
		static long n_KeyProvider_new (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.KeyProvider_new ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyProvider_new' and count(parameter)=0]"
		[Register ("keyProvider_new", "()J", "GetKeyProvider_newHandler")]
		public unsafe virtual long KeyProvider_new ()
		{
			// Null is passed for the arguments because ()J takes none; the Java long is returned
			// to the caller unchanged.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("keyProvider_new.()J", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the keyProvider_setRandom callback once and caches it; later requests return the
		/// same delegate.
		/// </summary>
		static Delegate GetKeyProvider_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_keyProvider_setRandom_JLcom_galvivo_crypto_foundation_Random_ == null)
				cb_keyProvider_setRandom_JLcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_KeyProvider_setRandom_JLcom_galvivo_crypto_foundation_Random_);
			return cb_keyProvider_setRandom_JLcom_galvivo_crypto_foundation_Random_;
		}

		/// <summary>
		/// The long passes through unchanged, while the Random object arrives as a handle that must
		/// be wrapped before the override can use it.
		/// </summary>
		static void n_KeyProvider_setRandom_JLcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The handle is wrapped as IRandom without taking its reference; a null handle gives a
			// null p1 for the override to deal with.
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.KeyProvider_setRandom (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyProvider_setRandom' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("keyProvider_setRandom", "(JLcom/galvivo/crypto/foundation/Random;)V", "GetKeyProvider_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler")]
		public unsafe virtual void KeyProvider_setRandom (long p0, Com.Galvivo.Crypto.Foundation.IRandom p1)
		{
			// The try block is here only so that KeepAlive runs after the call, including when
			// Java throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null p1 is sent as a null reference; otherwise p1's Java handle is passed, so
				// p1 must be a Java.Lang.Object, or the cast throws InvalidCastException before
				// any Java call.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("keyProvider_setRandom.(JLcom/galvivo/crypto/foundation/Random;)V", this, __args);
			} finally {
				// Keeps p1 and its handle valid until Java has returned.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for keyProvider_setRsaParams, whose delegate carries a long and an int and
		/// returns nothing.
		/// </summary>
		static Delegate GetKeyProvider_setRsaParams_JIHandler ()
		{
			if (cb_keyProvider_setRsaParams_JI == null)
				cb_keyProvider_setRsaParams_JI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJI_V) n_KeyProvider_setRsaParams_JI);
			return cb_keyProvider_setRsaParams_JI;
		}

		/// <summary>
		/// Both arguments are primitives and pass straight to the override; nothing needs
		/// converting back.
		/// </summary>
		static void n_KeyProvider_setRsaParams_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.KeyProvider_setRsaParams (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyProvider_setRsaParams' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
		[Register ("keyProvider_setRsaParams", "(JI)V", "GetKeyProvider_setRsaParams_JIHandler")]
		public unsafe virtual void KeyProvider_setRsaParams (long p0, int p1)
		{
			// No try/finally is needed here: both arguments are primitives, so there is no
			// reference to release and no object to keep alive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// Void call: Java's result is nothing, and any Java exception propagates to the
			// caller.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("keyProvider_setRsaParams.(JI)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for keyProvider_setupDefaults, whose delegate takes a single long and returns
		/// nothing.
		/// </summary>
		static Delegate GetKeyProvider_setupDefaults_JHandler ()
		{
			if (cb_keyProvider_setupDefaults_J == null)
				cb_keyProvider_setupDefaults_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_KeyProvider_setupDefaults_J);
			return cb_keyProvider_setupDefaults_J;
		}

		/// <summary>
		/// Passes the long to the managed override; a void method has no result to hand back.
		/// </summary>
		static void n_KeyProvider_setupDefaults_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.KeyProvider_setupDefaults (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyProvider_setupDefaults' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("keyProvider_setupDefaults", "(J)V", "GetKeyProvider_setupDefaults_JHandler")]
		public unsafe virtual void KeyProvider_setupDefaults (long p0)
		{
			// One stack slot for the single long argument of the (J)V signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("keyProvider_setupDefaults.(J)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The clear, close, hasItem, hasNext and hasPrev handlers below all take a single long;
		/// they differ only in whether the delegate returns nothing or a boolean.
		/// </summary>
		static Delegate GetKeyRecipientInfoList_clear_JHandler ()
		{
			if (cb_keyRecipientInfoList_clear_J == null)
				cb_keyRecipientInfoList_clear_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_KeyRecipientInfoList_clear_J);
			return cb_keyRecipientInfoList_clear_J;
		}

		/// <summary>
		/// Calls the managed override of KeyRecipientInfoList_clear with the long Java passed.
		/// </summary>
		static void n_KeyRecipientInfoList_clear_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.KeyRecipientInfoList_clear (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyRecipientInfoList_clear' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("keyRecipientInfoList_clear", "(J)V", "GetKeyRecipientInfoList_clear_JHandler")]
		public unsafe virtual void KeyRecipientInfoList_clear (long p0)
		{
			// Single long argument, void result; nothing is returned or released.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("keyRecipientInfoList_clear.(J)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the callback for keyRecipientInfoList_close.
		/// </summary>
		static Delegate GetKeyRecipientInfoList_close_JHandler ()
		{
			if (cb_keyRecipientInfoList_close_J == null)
				cb_keyRecipientInfoList_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_KeyRecipientInfoList_close_J);
			return cb_keyRecipientInfoList_close_J;
		}

		/// <summary>
		/// Forwards Java's long to the managed close override.
		/// </summary>
		static void n_KeyRecipientInfoList_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.KeyRecipientInfoList_close (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyRecipientInfoList_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("keyRecipientInfoList_close", "(J)V", "GetKeyRecipientInfoList_close_JHandler")]
		public unsafe virtual void KeyRecipientInfoList_close (long p0)
		{
			// Same one-long, void pattern as KeyRecipientInfoList_clear, aimed at
			// keyRecipientInfoList_close.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("keyRecipientInfoList_close.(J)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The boolean-returning delegate shape matches the (J)Z signature of
		/// keyRecipientInfoList_hasItem.
		/// </summary>
		static Delegate GetKeyRecipientInfoList_hasItem_JHandler ()
		{
			if (cb_keyRecipientInfoList_hasItem_J == null)
				cb_keyRecipientInfoList_hasItem_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_Z) n_KeyRecipientInfoList_hasItem_J);
			return cb_keyRecipientInfoList_hasItem_J;
		}

		/// <summary>
		/// The bool from the override is returned to Java as a JNI boolean.
		/// </summary>
		static bool n_KeyRecipientInfoList_hasItem_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.KeyRecipientInfoList_hasItem (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyRecipientInfoList_hasItem' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("keyRecipientInfoList_hasItem", "(J)Z", "GetKeyRecipientInfoList_hasItem_JHandler")]
		public unsafe virtual bool KeyRecipientInfoList_hasItem (long p0)
		{
			// Packs the long, the only argument of (J)Z.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The Java boolean result comes back as a managed bool.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("keyRecipientInfoList_hasItem.(J)Z", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback for keyRecipientInfoList_hasNext, same shape as hasItem.
		/// </summary>
		static Delegate GetKeyRecipientInfoList_hasNext_JHandler ()
		{
			if (cb_keyRecipientInfoList_hasNext_J == null)
				cb_keyRecipientInfoList_hasNext_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_Z) n_KeyRecipientInfoList_hasNext_J);
			return cb_keyRecipientInfoList_hasNext_J;
		}

		/// <summary>
		/// Returns the override's bool to Java unchanged.
		/// </summary>
		static bool n_KeyRecipientInfoList_hasNext_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.KeyRecipientInfoList_hasNext (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyRecipientInfoList_hasNext' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("keyRecipientInfoList_hasNext", "(J)Z", "GetKeyRecipientInfoList_hasNext_JHandler")]
		public unsafe virtual bool KeyRecipientInfoList_hasNext (long p0)
		{
			// Same one-long query as KeyRecipientInfoList_hasItem, aimed at
			// keyRecipientInfoList_hasNext.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("keyRecipientInfoList_hasNext.(J)Z", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback for keyRecipientInfoList_hasPrev.
		/// </summary>
		static Delegate GetKeyRecipientInfoList_hasPrev_JHandler ()
		{
			if (cb_keyRecipientInfoList_hasPrev_J == null)
				cb_keyRecipientInfoList_hasPrev_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_Z) n_KeyRecipientInfoList_hasPrev_J);
			return cb_keyRecipientInfoList_hasPrev_J;
		}

		/// <summary>
		/// Returns the override's bool to Java for the hasPrev query.
		/// </summary>
		static bool n_KeyRecipientInfoList_hasPrev_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.KeyRecipientInfoList_hasPrev (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyRecipientInfoList_hasPrev' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("keyRecipientInfoList_hasPrev", "(J)Z", "GetKeyRecipientInfoList_hasPrev_JHandler")]
		public unsafe virtual bool KeyRecipientInfoList_hasPrev (long p0)
		{
			// One-long boolean query against keyRecipientInfoList_hasPrev.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("keyRecipientInfoList_hasPrev.(J)Z", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The keyRecipientInfoList_item delegate returns an object handle instead of a primitive.
		/// </summary>
		static Delegate GetKeyRecipientInfoList_item_JHandler ()
		{
			if (cb_keyRecipientInfoList_item_J == null)
				cb_keyRecipientInfoList_item_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_KeyRecipientInfoList_item_J);
			return cb_keyRecipientInfoList_item_J;
		}

		/// <summary>
		/// Converts the KeyRecipientInfo the override returns into a JNI reference for Java.
		/// </summary>
		static IntPtr n_KeyRecipientInfoList_item_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a new local reference Java then owns; a null result becomes a
			// zero handle.
			return JNIEnv.ToLocalJniHandle (__this.KeyRecipientInfoList_item (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyRecipientInfoList_item' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("keyRecipientInfoList_item", "(J)Lcom/galvivo/crypto/foundation/KeyRecipientInfo;", "GetKeyRecipientInfoList_item_JHandler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfo KeyRecipientInfoList_item (long p0)
		{
			// One slot holding the long argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The Java call and the wrapping are one expression; the local reference Java returns
			// is taken over by the KeyRecipientInfo wrapper, and null stays null.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod ("keyRecipientInfoList_item.(J)Lcom/galvivo/crypto/foundation/KeyRecipientInfo;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for keyRecipientInfoList_new, a no-argument call returning a long.
		/// </summary>
		static Delegate GetKeyRecipientInfoList_newHandler ()
		{
			if (cb_keyRecipientInfoList_new == null)
				cb_keyRecipientInfoList_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_KeyRecipientInfoList_new);
			return cb_keyRecipientInfoList_new;
		}

		/// <summary>
		/// Returns the override's long to Java unchanged.
		/// </summary>
		static long n_KeyRecipientInfoList_new (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.KeyRecipientInfoList_new ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyRecipientInfoList_new' and count(parameter)=0]"
		[Register ("keyRecipientInfoList_new", "()J", "GetKeyRecipientInfoList_newHandler")]
		public unsafe virtual long KeyRecipientInfoList_new ()
		{
			// No arguments for ()J, so null is passed as the argument pointer.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("keyRecipientInfoList_new.()J", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// The keyRecipientInfoList_next delegate takes a long and returns an object handle.
		/// </summary>
		static Delegate GetKeyRecipientInfoList_next_JHandler ()
		{
			if (cb_keyRecipientInfoList_next_J == null)
				cb_keyRecipientInfoList_next_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_KeyRecipientInfoList_next_J);
			return cb_keyRecipientInfoList_next_J;
		}

		/// <summary>
		/// Java receives the list object the override returns, as a reference it can use.
		/// </summary>
		static IntPtr n_KeyRecipientInfoList_next_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null result from the override reaches Java as a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.KeyRecipientInfoList_next (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyRecipientInfoList_next' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("keyRecipientInfoList_next", "(J)Lcom/galvivo/crypto/foundation/KeyRecipientInfoList;", "GetKeyRecipientInfoList_next_JHandler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList KeyRecipientInfoList_next (long p0)
		{
			// Packs the long as the only argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Java returns a KeyRecipientInfoList object here, not a long, so the local reference
			// is wrapped and owned by that wrapper; a null reference from Java gives null.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList> (_members.InstanceMethods.InvokeVirtualObjectMethod ("keyRecipientInfoList_next.(J)Lcom/galvivo/crypto/foundation/KeyRecipientInfoList;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback for keyRecipientInfoList_prev, shaped like next.
		/// </summary>
		static Delegate GetKeyRecipientInfoList_prev_JHandler ()
		{
			if (cb_keyRecipientInfoList_prev_J == null)
				cb_keyRecipientInfoList_prev_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_KeyRecipientInfoList_prev_J);
			return cb_keyRecipientInfoList_prev_J;
		}

		/// <summary>
		/// Returns the override's list object to Java as a local reference.
		/// </summary>
		static IntPtr n_KeyRecipientInfoList_prev_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversion as in n_KeyRecipientInfoList_next_J: the returned object becomes a
			// new local reference, and null becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.KeyRecipientInfoList_prev (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyRecipientInfoList_prev' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("keyRecipientInfoList_prev", "(J)Lcom/galvivo/crypto/foundation/KeyRecipientInfoList;", "GetKeyRecipientInfoList_prev_JHandler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList KeyRecipientInfoList_prev (long p0)
		{
			// Same one-long, object-returning pattern as KeyRecipientInfoList_next, aimed at
			// keyRecipientInfoList_prev.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyRecipientInfoList> (_members.InstanceMethods.InvokeVirtualObjectMethod ("keyRecipientInfoList_prev.(J)Lcom/galvivo/crypto/foundation/KeyRecipientInfoList;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback for keyRecipientInfo_close.
		/// </summary>
		static Delegate GetKeyRecipientInfo_close_JHandler ()
		{
			if (cb_keyRecipientInfo_close_J == null)
				cb_keyRecipientInfo_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_KeyRecipientInfo_close_J);
			return cb_keyRecipientInfo_close_J;
		}

		/// <summary>
		/// Forwards Java's long to the managed close override; nothing is returned.
		/// </summary>
		static void n_KeyRecipientInfo_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.KeyRecipientInfo_close (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyRecipientInfo_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("keyRecipientInfo_close", "(J)V", "GetKeyRecipientInfo_close_JHandler")]
		public unsafe virtual void KeyRecipientInfo_close (long p0)
		{
			// One-long void call, like KeyRecipientInfoList_close, aimed at the keyRecipientInfo
			// method.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("keyRecipientInfo_close.(J)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The keyRecipientInfo_encryptedKey delegate returns a handle, here used for a Java
		/// byte[].
		/// </summary>
		static Delegate GetKeyRecipientInfo_encryptedKey_JHandler ()
		{
			if (cb_keyRecipientInfo_encryptedKey_J == null)
				cb_keyRecipientInfo_encryptedKey_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_KeyRecipientInfo_encryptedKey_J);
			return cb_keyRecipientInfo_encryptedKey_J;
		}

		/// <summary>
		/// Turns the managed byte[] result into a Java array before returning it.
		/// </summary>
		static IntPtr n_KeyRecipientInfo_encryptedKey_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the override's bytes into a fresh Java array and returns its local
			// reference; a null array becomes a zero handle.
			return JNIEnv.NewArray (__this.KeyRecipientInfo_encryptedKey (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyRecipientInfo_encryptedKey' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("keyRecipientInfo_encryptedKey", "(J)[B", "GetKeyRecipientInfo_encryptedKey_JHandler")]
		public unsafe virtual byte[] KeyRecipientInfo_encryptedKey (long p0)
		{
			// Packs the long as the only argument of (J)[B.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// GetArray with TransferLocalRef copies the Java byte[] into a new managed array and
			// releases the local reference, so changing the result does not change the Java array.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("keyRecipientInfo_encryptedKey.(J)[B", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// The keyRecipientInfo_keyEncryptionAlgorithm delegate returns an object handle for an
		/// AlgInfo.
		/// </summary>
		static Delegate GetKeyRecipientInfo_keyEncryptionAlgorithm_JHandler ()
		{
			if (cb_keyRecipientInfo_keyEncryptionAlgorithm_J == null)
				cb_keyRecipientInfo_keyEncryptionAlgorithm_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_KeyRecipientInfo_keyEncryptionAlgorithm_J);
			return cb_keyRecipientInfo_keyEncryptionAlgorithm_J;
		}

		/// <summary>
		/// Java gets a new local reference to the IAlgInfo the override returns.
		/// </summary>
		static IntPtr n_KeyRecipientInfo_keyEncryptionAlgorithm_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null IAlgInfo from the override reaches Java as a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.KeyRecipientInfo_keyEncryptionAlgorithm (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyRecipientInfo_keyEncryptionAlgorithm' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("keyRecipientInfo_keyEncryptionAlgorithm", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetKeyRecipientInfo_keyEncryptionAlgorithm_JHandler")]
		public unsafe virtual Com.Galvivo.Crypto.Foundation.IAlgInfo KeyRecipientInfo_keyEncryptionAlgorithm (long p0)
		{
			// One slot holding the long argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The AlgInfo reference Java returns is wrapped as IAlgInfo, and the wrapper takes
			// ownership of the local reference.
			return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IAlgInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod ("keyRecipientInfo_keyEncryptionAlgorithm.(J)Lcom/galvivo/crypto/foundation/AlgInfo;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for the no-argument keyRecipientInfo_new overload; it is distinct from the
		/// three-argument overload's handler below.
		/// </summary>
		static Delegate GetKeyRecipientInfo_newHandler ()
		{
			if (cb_keyRecipientInfo_new == null)
				cb_keyRecipientInfo_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_KeyRecipientInfo_new);
			return cb_keyRecipientInfo_new;
		}

		/// <summary>
		/// Returns the override's long to Java unchanged.
		/// </summary>
		static long n_KeyRecipientInfo_new (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.KeyRecipientInfo_new ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyRecipientInfo_new' and count(parameter)=0]"
		[Register ("keyRecipientInfo_new", "()J", "GetKeyRecipientInfo_newHandler")]
		public unsafe virtual long KeyRecipientInfo_new ()
		{
			// The ()J key selects the no-argument overload; the other KeyRecipientInfo_new is
			// reached only by its own key.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("keyRecipientInfo_new.()J", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// The three-argument overload's delegate takes three handles (two byte arrays and an
		/// AlgInfo) and returns a long.
		/// </summary>
		static Delegate GetKeyRecipientInfo_new_arrayBLcom_galvivo_crypto_foundation_AlgInfo_arrayBHandler ()
		{
			if (cb_keyRecipientInfo_new_arrayBLcom_galvivo_crypto_foundation_AlgInfo_arrayB == null)
				cb_keyRecipientInfo_new_arrayBLcom_galvivo_crypto_foundation_AlgInfo_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_J) n_KeyRecipientInfo_new_arrayBLcom_galvivo_crypto_foundation_AlgInfo_arrayB);
			return cb_keyRecipientInfo_new_arrayBLcom_galvivo_crypto_foundation_AlgInfo_arrayB;
		}

		/// <summary>
		/// Converts both Java byte arrays into managed copies and wraps the AlgInfo handle before
		/// calling the override.
		/// </summary>
		static long n_KeyRecipientInfo_new_arrayBLcom_galvivo_crypto_foundation_AlgInfo_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null array handle gives a null p0, which the copy-back below skips.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Wraps the AlgInfo as IAlgInfo without taking the reference; a null handle gives
			// null.
			var p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result is stored first so both arrays can be copied back before returning.
			long __ret = __this.KeyRecipientInfo_new (p0, p1, p2);
			// Copies any changes the override made to p0 and p2 back into the Java arrays, so the
			// Java caller sees them; null arrays are skipped.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyRecipientInfo_new' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='com.galvivo.crypto.foundation.AlgInfo'] and parameter[3][@type='byte[]']]"
		[Register ("keyRecipientInfo_new", "([BLcom/galvivo/crypto/foundation/AlgInfo;[B)J", "GetKeyRecipientInfo_new_arrayBLcom_galvivo_crypto_foundation_AlgInfo_arrayBHandler")]
		public unsafe virtual long KeyRecipientInfo_new (byte[] p0, Com.Galvivo.Crypto.Foundation.IAlgInfo p1, byte[] p2)
		{
			// Both managed arrays are copied into Java arrays before the call, and each is
			// released separately in the finally block.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				// Three slots in signature order: the first byte[], the AlgInfo, then the second
				// byte[].
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				// A null p1 is sent as a null reference; a non-null p1 must be a Java.Lang.Object,
				// or the cast throws InvalidCastException before the arrays are used.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				// The long from Java is returned directly; the finally block still runs before the
				// caller receives it.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("keyRecipientInfo_new.([BLcom/galvivo/crypto/foundation/AlgInfo;[B)J", this, __args);
			} finally {
				// Copies Java's bytes back into p0 and releases its Java array, even if the call
				// threw.
				if (p0 != null) {
					if (p0 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				// Same copy-back and release for p2, done separately so that a null p0 does not
				// skip p2.
				if (p2 != null) {
					if (p2 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				// All three arguments stay reachable until the call and the copy-backs are done.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the keyRecipientInfo_recipientId callback once and caches it in
		/// cb_keyRecipientInfo_recipientId_J; its delegate takes a long and returns an object
		/// handle.
		/// </summary>
		static Delegate GetKeyRecipientInfo_recipientId_JHandler ()
		{
			if (cb_keyRecipientInfo_recipientId_J == null)
				cb_keyRecipientInfo_recipientId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_KeyRecipientInfo_recipientId_J);
			return cb_keyRecipientInfo_recipientId_J;
		}
#pragma warning restore 0169
	}
}
