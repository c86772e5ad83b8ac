/*
 * Connects a set of Java methods on the FoundationJNI peer class to managed code in both
 * directions. Each public virtual method packs its managed arguments into JNI values, invokes the
 * Java method of the same name on this object's Java peer, and turns any returned reference into a
 * managed wrapper. Each static n_ method is the way in for calls arriving from Java: it unwraps
 * the JNI handles, calls the matching virtual method so a managed override runs, and hands any
 * result back as a local reference. Each Get...Handler method lazily builds and caches the
 * delegate for its n_ method, and the Register attribute on the virtual method names that getter
 * alongside the Java name and JNI signature.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Galvivo.Crypto.Foundation {
	public partial class FoundationJNI : global::Java.Lang.Object {
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate that lets Java calls of kdf2_restoreAlgInfo reach
		/// n_Kdf2_restoreAlgInfo, and caches it in a static field so later requests reuse the same
		/// delegate. The Register attribute on Kdf2_restoreAlgInfo names this getter, which is how
		/// the delegate gets bound to the Java method.
		/// </summary>
		static Delegate GetKdf2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			// The cast selects a delegate type whose shape matches n_Kdf2_restoreAlgInfo: two
			// IntPtr values for the JNI environment and receiver, a long, one IntPtr reference,
			// and no return value. JNINativeWrapper.CreateDelegate wraps the method so that Java
			// can call it.
			if (cb_kdf2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_kdf2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Kdf2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_kdf2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
		}

		/// <summary>
		/// Runs when Java calls kdf2_restoreAlgInfo on an object that has a managed peer. It
		/// recovers the managed receiver and argument, then calls the virtual method, so a managed
		/// override gets the call. p0 crosses unchanged as a long.
		/// </summary>
		static void n_Kdf2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			// DoNotTransfer leaves the incoming references owned by the JNI call frame, so the
			// wrappers must not delete them.
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Java null arrives as a zero handle and becomes a null p1.
			global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Kdf2_restoreAlgInfo (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='kdf2_restoreAlgInfo' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.AlgInfo']]"
		[Register ("kdf2_restoreAlgInfo", "(JLcom/galvivo/crypto/foundation/AlgInfo;)V", "GetKdf2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		public virtual unsafe void Kdf2_restoreAlgInfo (long p0, global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1)
		{
			// The id is the Java method name and its JNI signature joined by a dot. (JL…AlgInfo;)V
			// reads as a long and an AlgInfo in, with nothing returned. _members resolves the Java
			// method from this string, so it has to agree with the Java declaration.
			const string __id = "kdf2_restoreAlgInfo.(JLcom/galvivo/crypto/foundation/AlgInfo;)V";
			try {
				// The two argument slots sit in a stack buffer. No heap allocation is made, and
				// the buffer is gone when the method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null p1 goes to Java as a zero handle, which Java sees as null. A non-null p1
				// must be a Java.Lang.Object, or the cast throws InvalidCastException before Java
				// is called.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Invokes kdf2_restoreAlgInfo on this object's Java peer, passing the two buffered
				// arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p1's wrapper reachable until the Java call has returned. Otherwise the
				// collector could finalize it and release the handle that was copied into the
				// buffer while Java is still using it. Because it sits in finally, it also runs
				// when the call throws.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the entry delegate for kdf2_setHash the same way the kdf2_restoreAlgInfo getter
		/// does; this getter is named by the Register attribute on Kdf2_setHash.
		/// </summary>
		static Delegate GetKdf2_setHash_JLcom_galvivo_crypto_foundation_Hash_Handler ()
		{
			if (cb_kdf2_setHash_JLcom_galvivo_crypto_foundation_Hash_ == null)
				cb_kdf2_setHash_JLcom_galvivo_crypto_foundation_Hash_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Kdf2_setHash_JLcom_galvivo_crypto_foundation_Hash_);
			return cb_kdf2_setHash_JLcom_galvivo_crypto_foundation_Hash_;
		}

		/// <summary>
		/// Java-to-managed route for kdf2_setHash. It unwraps the receiver and the Hash reference
		/// as IHash, then calls the virtual Kdf2_setHash, which lets a managed override handle the
		/// call.
		/// </summary>
		static void n_Kdf2_setHash_JLcom_galvivo_crypto_foundation_Hash_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IHash p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IHash> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Kdf2_setHash (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='kdf2_setHash' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Hash']]"
		[Register ("kdf2_setHash", "(JLcom/galvivo/crypto/foundation/Hash;)V", "GetKdf2_setHash_JLcom_galvivo_crypto_foundation_Hash_Handler")]
		public virtual unsafe void Kdf2_setHash (long p0, global::Com.Galvivo.Crypto.Foundation.IHash p1)
		{
			// The signature (JL…Hash;)V means a long and a Hash in and nothing returned. The
			// string must match the Java declaration for _members to find the method.
			const string __id = "kdf2_setHash.(JLcom/galvivo/crypto/foundation/Hash;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null p1 is sent as Java null. A non-null IHash that is not a Java.Lang.Object
				// makes the cast throw before the call.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the IHash wrapper alive until after the Java call, even when that call
				// throws, so its handle stays valid for the whole call.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the entry delegate for keyAlgFactory_createFromAlgId. Its delegate type matches
		/// an n_ method that takes two reference arguments and returns a reference.
		/// </summary>
		static Delegate GetKeyAlgFactory_createFromAlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_keyAlgFactory_createFromAlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_Random_ == null)
				cb_keyAlgFactory_createFromAlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_KeyAlgFactory_createFromAlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_Random_);
			return cb_keyAlgFactory_createFromAlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_Random_;
		}

		/// <summary>
		/// Java-to-managed route for keyAlgFactory_createFromAlgId. Both arguments arrive as
		/// references and are unwrapped to AlgId and IRandom. The IKeyAlg produced by the virtual
		/// method is turned into a new local reference for Java to receive; a null result becomes a
		/// zero handle, which Java sees as null.
		/// </summary>
		static IntPtr n_KeyAlgFactory_createFromAlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IRandom p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IKeyAlg __ret = __this.KeyAlgFactory_createFromAlgId (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyAlgFactory_createFromAlgId' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.AlgId'] and parameter[2][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("keyAlgFactory_createFromAlgId", "(Lcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/Random;)Lcom/galvivo/crypto/foundation/KeyAlg;", "GetKeyAlgFactory_createFromAlgId_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IKeyAlg KeyAlgFactory_createFromAlgId (global::Com.Galvivo.Crypto.Foundation.AlgId p0, global::Com.Galvivo.Crypto.Foundation.IRandom p1)
		{
			// Reads as an AlgId and a Random in and a KeyAlg out. Both the argument types and the
			// return type are part of the lookup string.
			const string __id = "keyAlgFactory_createFromAlgId.(Lcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/Random;)Lcom/galvivo/crypto/foundation/KeyAlg;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Either argument may be null and is then passed as Java null. Non-null values
				// must be Java.Lang.Object instances for the cast to succeed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The Java method returns an object, so the object-returning invoke is used. It
				// yields a local reference to the result.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands that local reference over to the wrapper, which from then
				// on is responsible for releasing it. A null Java result yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeyAlg> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both wrappers are kept reachable until the Java call is finished, so neither
				// handle can be released while Java is reading it.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the entry delegate for keyAlgFactory_createFromKey. It has the same
		/// two-reference-in, reference-out shape as createFromAlgId.
		/// </summary>
		static Delegate GetKeyAlgFactory_createFromKey_Lcom_galvivo_crypto_foundation_Key_Lcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_keyAlgFactory_createFromKey_Lcom_galvivo_crypto_foundation_Key_Lcom_galvivo_crypto_foundation_Random_ == null)
				cb_keyAlgFactory_createFromKey_Lcom_galvivo_crypto_foundation_Key_Lcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_KeyAlgFactory_createFromKey_Lcom_galvivo_crypto_foundation_Key_Lcom_galvivo_crypto_foundation_Random_);
			return cb_keyAlgFactory_createFromKey_Lcom_galvivo_crypto_foundation_Key_Lcom_galvivo_crypto_foundation_Random_;
		}

		/// <summary>
		/// Same flow as the createFromAlgId entry point, except that the first reference is
		/// unwrapped as IKey. The returned IKeyAlg is converted back into a local reference for the
		/// Java caller.
		/// </summary>
		static IntPtr n_KeyAlgFactory_createFromKey_Lcom_galvivo_crypto_foundation_Key_Lcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IKey p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IRandom p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IKeyAlg __ret = __this.KeyAlgFactory_createFromKey (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyAlgFactory_createFromKey' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.Key'] and parameter[2][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("keyAlgFactory_createFromKey", "(Lcom/galvivo/crypto/foundation/Key;Lcom/galvivo/crypto/foundation/Random;)Lcom/galvivo/crypto/foundation/KeyAlg;", "GetKeyAlgFactory_createFromKey_Lcom_galvivo_crypto_foundation_Key_Lcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IKeyAlg KeyAlgFactory_createFromKey (global::Com.Galvivo.Crypto.Foundation.IKey p0, global::Com.Galvivo.Crypto.Foundation.IRandom p1)
		{
			// A Key and a Random in, a KeyAlg out. The lookup depends on this exact string.
			const string __id = "keyAlgFactory_createFromKey.(Lcom/galvivo/crypto/foundation/Key;Lcom/galvivo/crypto/foundation/Random;)Lcom/galvivo/crypto/foundation/KeyAlg;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null arguments become Java null. Non-null IKey and IRandom values have to be
				// Java.Lang.Object instances.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes ownership of the returned local reference and wraps it as IKeyAlg; a null
				// Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeyAlg> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both argument wrappers alive across the Java call, including when it
				// throws.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the entry delegate for keyAlgFactory_createFromRawPrivateKey in its static field
		/// on first request.
		/// </summary>
		static Delegate GetKeyAlgFactory_createFromRawPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Lcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_keyAlgFactory_createFromRawPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Lcom_galvivo_crypto_foundation_Random_ == null)
				cb_keyAlgFactory_createFromRawPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Lcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_KeyAlgFactory_createFromRawPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Lcom_galvivo_crypto_foundation_Random_);
			return cb_keyAlgFactory_createFromRawPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Lcom_galvivo_crypto_foundation_Random_;
		}

		/// <summary>
		/// Unwraps the first reference as the concrete RawPrivateKey class rather than an
		/// interface, and the second as IRandom. It then calls the virtual method and returns the
		/// resulting IKeyAlg to Java as a local reference.
		/// </summary>
		static IntPtr n_KeyAlgFactory_createFromRawPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Lcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IRandom p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IKeyAlg __ret = __this.KeyAlgFactory_createFromRawPrivateKey (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyAlgFactory_createFromRawPrivateKey' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.RawPrivateKey'] and parameter[2][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("keyAlgFactory_createFromRawPrivateKey", "(Lcom/galvivo/crypto/foundation/RawPrivateKey;Lcom/galvivo/crypto/foundation/Random;)Lcom/galvivo/crypto/foundation/KeyAlg;", "GetKeyAlgFactory_createFromRawPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Lcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IKeyAlg KeyAlgFactory_createFromRawPrivateKey (global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p0, global::Com.Galvivo.Crypto.Foundation.IRandom p1)
		{
			// A RawPrivateKey and a Random in, a KeyAlg out, matching the Java declaration.
			const string __id = "keyAlgFactory_createFromRawPrivateKey.(Lcom/galvivo/crypto/foundation/RawPrivateKey;Lcom/galvivo/crypto/foundation/Random;)Lcom/galvivo/crypto/foundation/KeyAlg;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// RawPrivateKey is a class, so the cast to Java.Lang.Object only matters for
				// IRandom. A null for either argument is sent as Java null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned reference as IKeyAlg and takes over its release.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeyAlg> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The RawPrivateKey and IRandom wrappers stay reachable until the Java call
				// completes.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the entry delegate for keyAlgFactory_createFromRawPublicKey.
		/// </summary>
		static Delegate GetKeyAlgFactory_createFromRawPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Lcom_galvivo_crypto_foundation_Random_Handler ()
		{
			if (cb_keyAlgFactory_createFromRawPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Lcom_galvivo_crypto_foundation_Random_ == null)
				cb_keyAlgFactory_createFromRawPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Lcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_KeyAlgFactory_createFromRawPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Lcom_galvivo_crypto_foundation_Random_);
			return cb_keyAlgFactory_createFromRawPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Lcom_galvivo_crypto_foundation_Random_;
		}

		/// <summary>
		/// Mirrors the RawPrivateKey entry point, with the first reference unwrapped as
		/// RawPublicKey.
		/// </summary>
		static IntPtr n_KeyAlgFactory_createFromRawPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Lcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IRandom p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IKeyAlg __ret = __this.KeyAlgFactory_createFromRawPublicKey (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyAlgFactory_createFromRawPublicKey' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.foundation.RawPublicKey'] and parameter[2][@type='com.galvivo.crypto.foundation.Random']]"
		[Register ("keyAlgFactory_createFromRawPublicKey", "(Lcom/galvivo/crypto/foundation/RawPublicKey;Lcom/galvivo/crypto/foundation/Random;)Lcom/galvivo/crypto/foundation/KeyAlg;", "GetKeyAlgFactory_createFromRawPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Lcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IKeyAlg KeyAlgFactory_createFromRawPublicKey (global::Com.Galvivo.Crypto.Foundation.RawPublicKey p0, global::Com.Galvivo.Crypto.Foundation.IRandom p1)
		{
			// A RawPublicKey and a Random in, a KeyAlg out.
			const string __id = "keyAlgFactory_createFromRawPublicKey.(Lcom/galvivo/crypto/foundation/RawPublicKey;Lcom/galvivo/crypto/foundation/Random;)Lcom/galvivo/crypto/foundation/KeyAlg;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null arguments become Java null, as in the other factory calls.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes ownership of the returned local reference; a null Java result comes back
				// as null.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKeyAlg> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both argument wrappers alive through the call.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the entry delegate for keyAsn1Deserializer_close. Its delegate type matches an n_
		/// method taking a single long and returning nothing.
		/// </summary>
		static Delegate GetKeyAsn1Deserializer_close_JHandler ()
		{
			if (cb_keyAsn1Deserializer_close_J == null)
				cb_keyAsn1Deserializer_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_KeyAsn1Deserializer_close_J);
			return cb_keyAsn1Deserializer_close_J;
		}

		/// <summary>
		/// The only argument is a long, so nothing besides the receiver needs unwrapping. The
		/// receiver is used directly and not stored in a local.
		/// </summary>
		static void n_KeyAsn1Deserializer_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).KeyAsn1Deserializer_close (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyAsn1Deserializer_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("keyAsn1Deserializer_close", "(J)V", "GetKeyAsn1Deserializer_close_JHandler")]
		public virtual unsafe void KeyAsn1Deserializer_close (long p0)
		{
			// A single long in, nothing out.
			const string __id = "keyAsn1Deserializer_close.(J)V";
			// There is no try/finally here because the only argument is a long, so no managed
			// wrapper has to be kept alive during the call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the entry delegate for keyAsn1Deserializer_deserializePrivateKey, which takes a
		/// long and a byte-array reference and returns a reference.
		/// </summary>
		static Delegate GetKeyAsn1Deserializer_deserializePrivateKey_JarrayBHandler ()
		{
			if (cb_keyAsn1Deserializer_deserializePrivateKey_JarrayB == null)
				cb_keyAsn1Deserializer_deserializePrivateKey_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_KeyAsn1Deserializer_deserializePrivateKey_JarrayB);
			return cb_keyAsn1Deserializer_deserializePrivateKey_JarrayB;
		}

		/// <summary>
		/// Java-to-managed route for deserializePrivateKey, with a write-back step for the byte
		/// array.
		/// </summary>
		static IntPtr n_KeyAsn1Deserializer_deserializePrivateKey_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java byte array into a new managed array; a null Java array
			// gives a null p1. The override therefore works on a copy, not on the Java array
			// itself.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey __ret = __this.KeyAsn1Deserializer_deserializePrivateKey (p0, p1);
			// Writes the managed array back into the Java array, so any change the override made
			// reaches the Java caller. For example, if the override sets p1[0] to 0, the Java
			// array holds 0 at index 0 afterwards. The step is skipped when p1 is null.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			// Returns the RawPrivateKey as a new local reference, or a zero handle for null.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyAsn1Deserializer_deserializePrivateKey' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
		[Register ("keyAsn1Deserializer_deserializePrivateKey", "(J[B)Lcom/galvivo/crypto/foundation/RawPrivateKey;", "GetKeyAsn1Deserializer_deserializePrivateKey_JarrayBHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPrivateKey KeyAsn1Deserializer_deserializePrivateKey (long p0, byte[] p1)
		{
			// The signature (J[B)…RawPrivateKey; reads as a long and a byte array in, and a
			// RawPrivateKey out.
			const string __id = "keyAsn1Deserializer_deserializePrivateKey.(J[B)Lcom/galvivo/crypto/foundation/RawPrivateKey;";
			// NewArray creates a Java byte array holding a copy of p1's contents. Java reads and
			// writes that copy, not p1.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is wrapped as RawPrivateKey before the finally block copies the array
				// back and releases it.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// For a non-null p1, the Java array is copied back into p1 and its local reference
				// is released. If Java overwrote a 4-byte input {1,2,3,4} with zeros, p1 reads
				// {0,0,0,0} on return. This happens even when the call throws.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps p1 reachable until the copy-back and release have finished.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the entry delegate for keyAsn1Deserializer_deserializePrivateKeyInplace, whose n_
		/// method takes one long and returns a reference.
		/// </summary>
		static Delegate GetKeyAsn1Deserializer_deserializePrivateKeyInplace_JHandler ()
		{
			if (cb_keyAsn1Deserializer_deserializePrivateKeyInplace_J == null)
				cb_keyAsn1Deserializer_deserializePrivateKeyInplace_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_KeyAsn1Deserializer_deserializePrivateKeyInplace_J);
			return cb_keyAsn1Deserializer_deserializePrivateKeyInplace_J;
		}

		/// <summary>
		/// Takes only the long p0 and no array. The RawPrivateKey from the virtual method is
		/// returned to Java as a local reference.
		/// </summary>
		static IntPtr n_KeyAsn1Deserializer_deserializePrivateKeyInplace_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey __ret = __this.KeyAsn1Deserializer_deserializePrivateKeyInplace (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyAsn1Deserializer_deserializePrivateKeyInplace' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("keyAsn1Deserializer_deserializePrivateKeyInplace", "(J)Lcom/galvivo/crypto/foundation/RawPrivateKey;", "GetKeyAsn1Deserializer_deserializePrivateKeyInplace_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPrivateKey KeyAsn1Deserializer_deserializePrivateKeyInplace (long p0)
		{
			// A long in, a RawPrivateKey out.
			const string __id = "keyAsn1Deserializer_deserializePrivateKeyInplace.(J)Lcom/galvivo/crypto/foundation/RawPrivateKey;";
			// With only a long argument there is no wrapper to keep alive and no array to copy
			// back.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Takes ownership of the returned reference; a null Java result yields null.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the entry delegate for keyAsn1Deserializer_deserializePublicKey.
		/// </summary>
		static Delegate GetKeyAsn1Deserializer_deserializePublicKey_JarrayBHandler ()
		{
			if (cb_keyAsn1Deserializer_deserializePublicKey_JarrayB == null)
				cb_keyAsn1Deserializer_deserializePublicKey_JarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_KeyAsn1Deserializer_deserializePublicKey_JarrayB);
			return cb_keyAsn1Deserializer_deserializePublicKey_JarrayB;
		}

		/// <summary>
		/// Same array round trip as the deserializePrivateKey entry point, but the result is a
		/// RawPublicKey.
		/// </summary>
		static IntPtr n_KeyAsn1Deserializer_deserializePublicKey_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the incoming Java byte array into a managed array for the override to use.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey __ret = __this.KeyAsn1Deserializer_deserializePublicKey (p0, p1);
			// Pushes the override's changes to p1 back into the Java array, unless p1 is null.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyAsn1Deserializer_deserializePublicKey' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
		[Register ("keyAsn1Deserializer_deserializePublicKey", "(J[B)Lcom/galvivo/crypto/foundation/RawPublicKey;", "GetKeyAsn1Deserializer_deserializePublicKey_JarrayBHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPublicKey KeyAsn1Deserializer_deserializePublicKey (long p0, byte[] p1)
		{
			// A long and a byte array in, a RawPublicKey out.
			const string __id = "keyAsn1Deserializer_deserializePublicKey.(J[B)Lcom/galvivo/crypto/foundation/RawPublicKey;";
			// Java receives a fresh Java array copied from p1, not p1 itself.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned reference as RawPublicKey, taking over its release.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copies Java's view of the array back into p1 and releases the local reference.
				// Both steps are skipped for a null p1, and both run even if the call throws.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// p1 stays reachable until the finally block is done with it.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the entry delegate for keyAsn1Deserializer_deserializePublicKeyInplace.
		/// </summary>
		static Delegate GetKeyAsn1Deserializer_deserializePublicKeyInplace_JHandler ()
		{
			if (cb_keyAsn1Deserializer_deserializePublicKeyInplace_J == null)
				cb_keyAsn1Deserializer_deserializePublicKeyInplace_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_KeyAsn1Deserializer_deserializePublicKeyInplace_J);
			return cb_keyAsn1Deserializer_deserializePublicKeyInplace_J;
		}

		/// <summary>
		/// Takes a single long and returns the override's RawPublicKey to Java as a local
		/// reference.
		/// </summary>
		static IntPtr n_KeyAsn1Deserializer_deserializePublicKeyInplace_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey __ret = __this.KeyAsn1Deserializer_deserializePublicKeyInplace (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyAsn1Deserializer_deserializePublicKeyInplace' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("keyAsn1Deserializer_deserializePublicKeyInplace", "(J)Lcom/galvivo/crypto/foundation/RawPublicKey;", "GetKeyAsn1Deserializer_deserializePublicKeyInplace_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPublicKey KeyAsn1Deserializer_deserializePublicKeyInplace (long p0)
		{
			// A long in, a RawPublicKey out.
			const string __id = "keyAsn1Deserializer_deserializePublicKeyInplace.(J)Lcom/galvivo/crypto/foundation/RawPublicKey;";
			// Uses one stack slot for the long. No cleanup is needed afterwards.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the returned reference as RawPublicKey; a null Java result gives null.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the entry delegate for keyAsn1Deserializer_new. Its delegate type matches an n_
		/// method that takes only the environment and receiver and returns a long.
		/// </summary>
		static Delegate GetKeyAsn1Deserializer_newHandler ()
		{
			if (cb_keyAsn1Deserializer_new == null)
				cb_keyAsn1Deserializer_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_KeyAsn1Deserializer_new);
			return cb_keyAsn1Deserializer_new;
		}

		/// <summary>
		/// Takes no arguments beyond the receiver and passes the override's long result straight
		/// back to Java.
		/// </summary>
		static long n_KeyAsn1Deserializer_new (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.KeyAsn1Deserializer_new ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='keyAsn1Deserializer_new' and count(parameter)=0]"
		[Register ("keyAsn1Deserializer_new", "()J", "GetKeyAsn1Deserializer_newHandler")]
		public virtual unsafe long KeyAsn1Deserializer_new ()
		{
			// No arguments in, a long out.
			const string __id = "keyAsn1Deserializer_new.()J";
			// With no parameters, null is passed in place of an argument buffer. The Java long
			// comes back as a plain value with no reference to manage.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='kdf2_produceAlgInfo' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("kdf2_produceAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetKdf2_produceAlgInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo Kdf2_produceAlgInfo (long p0)
		{
			// No arguments in besides the long, and an AlgInfo out; _members finds the Java method
			// by this string.
			const string __id = "kdf2_produceAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			// A single long goes in one stack slot, so no wrapper has to be kept alive and no
			// try/finally is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the returned AlgInfo reference as IAlgInfo and takes over its release; a null
			// Java result yields null.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
