/*
 * Bridges Java FoundationJNI methods for raw private keys, raw public keys and recipient-cipher
 * setup into C#. Most of them take a long p0, which is passed to Java unchanged. A call from C#
 * builds a stackalloc argument array, looks up the Java method by its name-plus-JNI-signature id,
 * invokes it with virtual dispatch, and converts the JNI result into an int, bool, long, byte[] or
 * managed object. The reverse path runs when Java calls one of these methods on an instance whose
 * managed type overrides it: the Register attribute names a Get...Handler that builds and caches a
 * delegate to the matching static n_ method, which recovers the managed instance from its handle
 * and calls the virtual C# member. byte[] parameters are copied across in both directions so that
 * in-place changes made on the other side are seen by the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Galvivo.Crypto.Foundation;

namespace Com.Galvivo.Crypto.Foundation
{
	public partial class FoundationJNI
	{
		static int n_RawPrivateKey_bitlen_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// DoNotTransfer is used because the JNI reference to the Java receiver belongs to the
			// calling native frame, so the lookup must find or wrap the managed object without
			// releasing that reference.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls through the virtual member so that a C# override runs, and returns its int to
			// Java as the jint result.
			return __this.RawPrivateKey_bitlen (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='rawPrivateKey_bitlen' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("rawPrivateKey_bitlen", "(J)I", "GetRawPrivateKey_bitlen_JHandler")]
		public virtual unsafe int RawPrivateKey_bitlen (long p0)
		{
			const string __id = "rawPrivateKey_bitlen.(J)I";
			// stackalloc puts the single argument slot on this call's stack, so it needs no
			// freeing and lives only until the method returns, which covers the synchronous Java
			// call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// InvokeVirtualInt32Method uses Java virtual dispatch on this object, so a Java
			// subclass override runs in place of the base method.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in the Register attribute of RawPrivateKey_close. The first
		/// call wraps n_RawPrivateKey_close_J in a delegate and stores it. Because this method is
		/// static, the field it writes is static too, so the delegate stays reachable for native
		/// code and later calls reuse it.
		/// </summary>
		static Delegate GetRawPrivateKey_close_JHandler ()
		{
			// A null field means the delegate has not been built yet. After the first call, this
			// check only returns the stored delegate.
			if (cb_rawPrivateKey_close_J == null)
				cb_rawPrivateKey_close_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_RawPrivateKey_close_J));
			return cb_rawPrivateKey_close_J;
		}

		/// <summary>
		/// This is the Java-to-C# entry for rawPrivateKey_close. Its parameters match the
		/// _JniMarshal_PPJ_V shape: JNI env pointer, receiver handle, one long, and no return
		/// value.
		/// </summary>
		static void n_RawPrivateKey_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual member, so a managed override of RawPrivateKey_close
			// receives p0. Nothing is returned to Java.
			__this.RawPrivateKey_close (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='rawPrivateKey_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("rawPrivateKey_close", "(J)V", "GetRawPrivateKey_close_JHandler")]
		public virtual unsafe void RawPrivateKey_close (long p0)
		{
			// (J)V means one long argument and no result, so the void invoker below is used and
			// nothing is converted back.
			const string __id = "rawPrivateKey_close.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Runs the Java method with virtual dispatch on this object. There is no result to
			// release.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PPJ_L shape is used here because the callback returns an object
		/// reference, a Java byte array, rather than a primitive.
		/// </summary>
		static Delegate GetRawPrivateKey_data_JHandler ()
		{
			if (cb_rawPrivateKey_data_J == null)
				cb_rawPrivateKey_data_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_L (n_RawPrivateKey_data_J));
			return cb_rawPrivateKey_data_J;
		}

		/// <summary>
		/// Java-to-C# entry for rawPrivateKey_data. The returned IntPtr is a local reference that
		/// becomes the Java method's result.
		/// </summary>
		static IntPtr n_RawPrivateKey_data_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the managed byte[] returned by the override into a new Java byte array and
			// returns its local reference. Later changes to the managed array are not seen by
			// Java.
			return JNIEnv.NewArray (__this.RawPrivateKey_data (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='rawPrivateKey_data' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("rawPrivateKey_data", "(J)[B", "GetRawPrivateKey_data_JHandler")]
		public virtual unsafe byte[] RawPrivateKey_data (long p0)
		{
			// [B in the signature is a Java byte array, which comes back from JNI as an object
			// reference.
			const string __id = "rawPrivateKey_data.(J)[B";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Uses the object invoker because byte[] is a reference type in Java. The result still
			// has to be converted.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// GetArray copies the Java array's contents into a new managed byte[].
			// TransferLocalRef hands the call's local reference to the conversion, which releases
			// it, so the caller has nothing to delete.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached connector for rawPrivateKey_extractPublicKey. It follows the same build-once
		/// pattern as the other handlers, with an object-returning delegate shape.
		/// </summary>
		static Delegate GetRawPrivateKey_extractPublicKey_JHandler ()
		{
			if (cb_rawPrivateKey_extractPublicKey_J == null)
				cb_rawPrivateKey_extractPublicKey_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_L (n_RawPrivateKey_extractPublicKey_J));
			return cb_rawPrivateKey_extractPublicKey_J;
		}

		static IntPtr n_RawPrivateKey_extractPublicKey_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed key returned by the override into a local JNI
			// reference to its Java object, which Java receives as the method result.
			return JNIEnv.ToLocalJniHandle (__this.RawPrivateKey_extractPublicKey (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='rawPrivateKey_extractPublicKey' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("rawPrivateKey_extractPublicKey", "(J)Lcom/galvivo/crypto/foundation/PublicKey;", "GetRawPrivateKey_extractPublicKey_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey RawPrivateKey_extractPublicKey (long p0)
		{
			// The signature's return type is the Java PublicKey type, which the C# side receives
			// as the IPublicKey interface.
			const string __id = "rawPrivateKey_extractPublicKey.(J)Lcom/galvivo/crypto/foundation/PublicKey;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef lets GetObject take ownership of the returned local reference while
			// it finds or creates the managed IPublicKey wrapper for it.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached connector for rawPrivateKey_getPublicKey. Its delegate shape matches
		/// extractPublicKey because both return an object reference for one long argument.
		/// </summary>
		static Delegate GetRawPrivateKey_getPublicKey_JHandler ()
		{
			if (cb_rawPrivateKey_getPublicKey_J == null)
				cb_rawPrivateKey_getPublicKey_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_L (n_RawPrivateKey_getPublicKey_J));
			return cb_rawPrivateKey_getPublicKey_J;
		}

		static IntPtr n_RawPrivateKey_getPublicKey_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same return path as n_RawPrivateKey_extractPublicKey_J: the managed RawPublicKey is
			// handed to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.RawPrivateKey_getPublicKey (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='rawPrivateKey_getPublicKey' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("rawPrivateKey_getPublicKey", "(J)Lcom/galvivo/crypto/foundation/RawPublicKey;", "GetRawPrivateKey_getPublicKey_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPublicKey RawPrivateKey_getPublicKey (long p0)
		{
			// Unlike extractPublicKey, this signature names the concrete RawPublicKey class, so
			// the result below is wrapped as that class rather than as the IPublicKey interface.
			const string __id = "rawPrivateKey_getPublicKey.(J)Lcom/galvivo/crypto/foundation/RawPublicKey;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Takes ownership of the returned local reference and yields the managed RawPublicKey
			// bound to it.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Z in _JniMarshal_PPJ_Z is a Java boolean, matching the bool that
		/// n_RawPrivateKey_hasPublicKey_J returns.
		/// </summary>
		static Delegate GetRawPrivateKey_hasPublicKey_JHandler ()
		{
			if (cb_rawPrivateKey_hasPublicKey_J == null)
				cb_rawPrivateKey_hasPublicKey_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_Z (n_RawPrivateKey_hasPublicKey_J));
			return cb_rawPrivateKey_hasPublicKey_J;
		}

		static bool n_RawPrivateKey_hasPublicKey_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The bool from the override goes back to Java as a jboolean.
			return __this.RawPrivateKey_hasPublicKey (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='rawPrivateKey_hasPublicKey' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("rawPrivateKey_hasPublicKey", "(J)Z", "GetRawPrivateKey_hasPublicKey_JHandler")]
		public virtual unsafe bool RawPrivateKey_hasPublicKey (long p0)
		{
			// (J)Z means one long argument and a boolean result.
			const string __id = "rawPrivateKey_hasPublicKey.(J)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// InvokeVirtualBooleanMethod returns the Java boolean already converted to a C# bool,
			// so no handle has to be released.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached connector for rawPrivateKey_isValid. It shares the boolean-returning delegate
		/// shape used by hasPublicKey.
		/// </summary>
		static Delegate GetRawPrivateKey_isValid_JHandler ()
		{
			if (cb_rawPrivateKey_isValid_J == null)
				cb_rawPrivateKey_isValid_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_Z (n_RawPrivateKey_isValid_J));
			return cb_rawPrivateKey_isValid_J;
		}

		static bool n_RawPrivateKey_isValid_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the Java call to the managed RawPrivateKey_isValid, whose result is
			// returned as a jboolean.
			return __this.RawPrivateKey_isValid (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='rawPrivateKey_isValid' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("rawPrivateKey_isValid", "(J)Z", "GetRawPrivateKey_isValid_JHandler")]
		public virtual unsafe bool RawPrivateKey_isValid (long p0)
		{
			// The signature matches rawPrivateKey_hasPublicKey: one long argument and a boolean
			// result.
			const string __id = "rawPrivateKey_isValid.(J)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The result is a primitive, so no reference ownership is involved.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPJ_I is the int-returning shape, the same one used for the bitlen
		/// callbacks.
		/// </summary>
		static Delegate GetRawPrivateKey_len_JHandler ()
		{
			if (cb_rawPrivateKey_len_J == null)
				cb_rawPrivateKey_len_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_I (n_RawPrivateKey_len_J));
			return cb_rawPrivateKey_len_J;
		}

		static int n_RawPrivateKey_len_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int returned by the managed override goes straight back to Java.
			return __this.RawPrivateKey_len (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='rawPrivateKey_len' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("rawPrivateKey_len", "(J)I", "GetRawPrivateKey_len_JHandler")]
		public virtual unsafe int RawPrivateKey_len (long p0)
		{
			const string __id = "rawPrivateKey_len.(J)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Int results come back by value, so there is no local reference to release.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_J has only the env and receiver parameters because rawPrivateKey_new
		/// takes no arguments, and it returns a long.
		/// </summary>
		static Delegate GetRawPrivateKey_newHandler ()
		{
			if (cb_rawPrivateKey_new == null)
				cb_rawPrivateKey_new = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_RawPrivateKey_new));
			return cb_rawPrivateKey_new;
		}

		static long n_RawPrivateKey_new (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The long produced by the managed override is returned to Java as a jlong.
			return __this.RawPrivateKey_new ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='rawPrivateKey_new' and count(parameter)=0]"
		[Register ("rawPrivateKey_new", "()J", "GetRawPrivateKey_newHandler")]
		public virtual unsafe long RawPrivateKey_new ()
		{
			// ()J means no arguments and a long result.
			const string __id = "rawPrivateKey_new.()J";
			// null is passed instead of an argument array because the Java method takes no
			// parameters.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPJL_V takes env, receiver, one long and one object reference, and returns
		/// no value.
		/// </summary>
		static Delegate GetRawPrivateKey_setPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
		{
			if (cb_rawPrivateKey_setPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ == null)
				cb_rawPrivateKey_setPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJL_V (n_RawPrivateKey_setPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_));
			return cb_rawPrivateKey_setPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
		}

		/// <summary>
		/// Two JNI handles arrive, the receiver and the RawPublicKey argument. Both are looked up
		/// without taking ownership because the Java caller's frame still holds them.
		/// </summary>
		static void n_RawPrivateKey_setPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null native_p1 gives a null p1, which is passed on to the override unchanged.
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.RawPrivateKey_setPublicKey (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='rawPrivateKey_setPublicKey' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='RawPublicKey']]"
		[Register ("rawPrivateKey_setPublicKey", "(JLcom/galvivo/crypto/foundation/RawPublicKey;)V", "GetRawPrivateKey_setPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
		public virtual unsafe void RawPrivateKey_setPublicKey (long p0, global::Com.Galvivo.Crypto.Foundation.RawPublicKey p1)
		{
			// The try/finally exists only so that GC.KeepAlive runs on every path, including when
			// the Java call throws.
			try {
				const string __id = "rawPrivateKey_setPublicKey.(JLcom/galvivo/crypto/foundation/RawPublicKey;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// The (object) cast makes the null test a reference comparison that bypasses any
				// == overload. A null key goes to Java as a null reference; otherwise the handle
				// of its Java object is passed.
				__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p1 reachable until the Java call has returned. Without this, the managed
				// wrapper could be collected after its handle was read, while Java was still using
				// the object.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached connector for rawPublicKey_algId. It uses the object-returning delegate shape
		/// because AlgId is a reference type.
		/// </summary>
		static Delegate GetRawPublicKey_algId_JHandler ()
		{
			if (cb_rawPublicKey_algId_J == null)
				cb_rawPublicKey_algId_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_L (n_RawPublicKey_algId_J));
			return cb_rawPublicKey_algId_J;
		}

		static IntPtr n_RawPublicKey_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed AlgId from the override is returned to Java as a local reference to its
			// Java object.
			return JNIEnv.ToLocalJniHandle (__this.RawPublicKey_algId (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='rawPublicKey_algId' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("rawPublicKey_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetRawPublicKey_algId_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId RawPublicKey_algId (long p0)
		{
			// The signature's return type is the AlgId class itself, so the result is wrapped as
			// that class.
			const string __id = "rawPublicKey_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Takes ownership of the returned local reference and yields the managed AlgId bound
			// to it.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached connector for rawPublicKey_algInfo, built once and reused on later calls.
		/// </summary>
		static Delegate GetRawPublicKey_algInfo_JHandler ()
		{
			if (cb_rawPublicKey_algInfo_J == null)
				cb_rawPublicKey_algInfo_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_L (n_RawPublicKey_algInfo_J));
			return cb_rawPublicKey_algInfo_J;
		}

		static IntPtr n_RawPublicKey_algInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed IAlgInfo returned by the override into a local JNI reference
			// for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.RawPublicKey_algInfo (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='rawPublicKey_algInfo' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("rawPublicKey_algInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetRawPublicKey_algInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo RawPublicKey_algInfo (long p0)
		{
			// The signature names the Java AlgInfo type, which is exposed in C# as the IAlgInfo
			// interface.
			const string __id = "rawPublicKey_algInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef makes GetObject release the call's local reference after wrapping
			// it as IAlgInfo.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Int-returning connector for rawPublicKey_bitlen. It mirrors the private-key version.
		/// </summary>
		static Delegate GetRawPublicKey_bitlen_JHandler ()
		{
			if (cb_rawPublicKey_bitlen_J == null)
				cb_rawPublicKey_bitlen_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_I (n_RawPublicKey_bitlen_J));
			return cb_rawPublicKey_bitlen_J;
		}

		static int n_RawPublicKey_bitlen_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the managed RawPublicKey_bitlen and returns its int to Java.
			return __this.RawPublicKey_bitlen (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='rawPublicKey_bitlen' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("rawPublicKey_bitlen", "(J)I", "GetRawPublicKey_bitlen_JHandler")]
		public virtual unsafe int RawPublicKey_bitlen (long p0)
		{
			const string __id = "rawPublicKey_bitlen.(J)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Void-returning connector for rawPublicKey_close, built once and then reused.
		/// </summary>
		static Delegate GetRawPublicKey_close_JHandler ()
		{
			if (cb_rawPublicKey_close_J == null)
				cb_rawPublicKey_close_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_RawPublicKey_close_J));
			return cb_rawPublicKey_close_J;
		}

		static void n_RawPublicKey_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the managed RawPublicKey_close with the long from Java. No value is returned.
			__this.RawPublicKey_close (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='rawPublicKey_close' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("rawPublicKey_close", "(J)V", "GetRawPublicKey_close_JHandler")]
		public virtual unsafe void RawPublicKey_close (long p0)
		{
			// (J)V means one long argument and no result.
			const string __id = "rawPublicKey_close.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached connector for rawPublicKey_data, with an object-returning shape for the byte
		/// array result.
		/// </summary>
		static Delegate GetRawPublicKey_data_JHandler ()
		{
			if (cb_rawPublicKey_data_J == null)
				cb_rawPublicKey_data_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_L (n_RawPublicKey_data_J));
			return cb_rawPublicKey_data_J;
		}

		static IntPtr n_RawPublicKey_data_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the managed result into a new Java byte array and returns its local reference
			// to Java.
			return JNIEnv.NewArray (__this.RawPublicKey_data (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='rawPublicKey_data' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("rawPublicKey_data", "(J)[B", "GetRawPublicKey_data_JHandler")]
		public virtual unsafe byte[] RawPublicKey_data (long p0)
		{
			// [B marks a Java byte array result.
			const string __id = "rawPublicKey_data.(J)[B";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Copies the Java array into a new managed byte[] and releases the local reference via
			// TransferLocalRef.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// Boolean-returning connector for rawPublicKey_isValid.
		/// </summary>
		static Delegate GetRawPublicKey_isValid_JHandler ()
		{
			if (cb_rawPublicKey_isValid_J == null)
				cb_rawPublicKey_isValid_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_Z (n_RawPublicKey_isValid_J));
			return cb_rawPublicKey_isValid_J;
		}

		static bool n_RawPublicKey_isValid_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed override's bool is returned to Java as a jboolean.
			return __this.RawPublicKey_isValid (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='rawPublicKey_isValid' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("rawPublicKey_isValid", "(J)Z", "GetRawPublicKey_isValid_JHandler")]
		public virtual unsafe bool RawPublicKey_isValid (long p0)
		{
			// (J)Z means one long argument and a boolean result.
			const string __id = "rawPublicKey_isValid.(J)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Int-returning connector for rawPublicKey_len.
		/// </summary>
		static Delegate GetRawPublicKey_len_JHandler ()
		{
			if (cb_rawPublicKey_len_J == null)
				cb_rawPublicKey_len_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_I (n_RawPublicKey_len_J));
			return cb_rawPublicKey_len_J;
		}

		static int n_RawPublicKey_len_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed override's int to Java unchanged.
			return __this.RawPublicKey_len (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='rawPublicKey_len' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("rawPublicKey_len", "(J)I", "GetRawPublicKey_len_JHandler")]
		public virtual unsafe int RawPublicKey_len (long p0)
		{
			// Same signature shape as rawPublicKey_bitlen: one long argument and an int result.
			const string __id = "rawPublicKey_len.(J)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Zero-argument, long-returning connector for rawPublicKey_new.
		/// </summary>
		static Delegate GetRawPublicKey_newHandler ()
		{
			if (cb_rawPublicKey_new == null)
				cb_rawPublicKey_new = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_RawPublicKey_new));
			return cb_rawPublicKey_new;
		}

		static long n_RawPublicKey_new (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is returned to Java as a jlong.
			return __this.RawPublicKey_new ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='rawPublicKey_new' and count(parameter)=0]"
		[Register ("rawPublicKey_new", "()J", "GetRawPublicKey_newHandler")]
		public virtual unsafe long RawPublicKey_new ()
		{
			// ()J means no arguments and a long result, so null stands in for the argument array
			// below.
			const string __id = "rawPublicKey_new.()J";
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPJLL_V takes env, receiver, one long and two object references (the byte
		/// array and the key), and returns no value.
		/// </summary>
		static Delegate GetRecipientCipher_addKeyRecipient_JarrayBLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_recipientCipher_addKeyRecipient_JarrayBLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_recipientCipher_addKeyRecipient_JarrayBLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJLL_V (n_RecipientCipher_addKeyRecipient_JarrayBLcom_galvivo_crypto_foundation_PublicKey_));
			return cb_recipientCipher_addKeyRecipient_JarrayBLcom_galvivo_crypto_foundation_PublicKey_;
		}

		static void n_RecipientCipher_addKeyRecipient_JarrayBLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java byte array into a new managed array for the override. DoNotTransfer
			// leaves the reference with the Java caller.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The key argument is looked up as IPublicKey without taking ownership of its
			// reference.
			var p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.RecipientCipher_addKeyRecipient (p0, p1, p2);
			// Writes any changes the override made to p1 back into the Java array so the Java
			// caller sees them. This is skipped when no managed array was produced.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='recipientCipher_addKeyRecipient' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='byte[]'] and parameter[3][@type='PublicKey']]"
		[Register ("recipientCipher_addKeyRecipient", "(J[BLcom/galvivo/crypto/foundation/PublicKey;)V", "GetRecipientCipher_addKeyRecipient_JarrayBLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe void RecipientCipher_addKeyRecipient (long p0, byte[] p1, global::Com.Galvivo.Crypto.Foundation.IPublicKey p2)
		{
			// Copies p1 into a new Java byte array and keeps its local reference. For a non-null
			// p1, that reference is released in the finally block.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				const string __id = "recipientCipher_addKeyRecipient.(J[BLcom/galvivo/crypto/foundation/PublicKey;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				// The Java method receives the copy, not the managed array, so any changes it
				// makes are visible only after the copy-back below.
				__args [1] = new JniArgumentValue (native_p1);
				// A null key goes to Java as a null reference. Otherwise the handle of the key's
				// Java object is passed, which requires p2 to be a Java.Lang.Object; any other
				// IPublicKey implementation fails the cast.
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs only when a managed array was given. It copies the Java array's contents
				// back into p1 so the caller sees any changes, then deletes the local reference so
				// that repeated calls do not fill the JNI local reference table.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps both managed arguments reachable until after the Java call, so neither
				// wrapper is collected while Java may still use its object.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for recipientCipher_addSigner. It has the same delegate shape as
		/// addKeyRecipient: a long, two references, and no result.
		/// </summary>
		static Delegate GetRecipientCipher_addSigner_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_recipientCipher_addSigner_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_recipientCipher_addSigner_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJLL_V (n_RecipientCipher_addSigner_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_));
			return cb_recipientCipher_addSigner_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		static void n_RecipientCipher_addSigner_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the incoming Java array into a managed byte[] without taking ownership of the
			// Java reference.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The key is looked up as IPrivateKey here, where addKeyRecipient uses IPublicKey.
			var p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.RecipientCipher_addSigner (p0, p1, p2);
			// Copies the override's changes to p1 back into the caller's Java array, when one
			// exists.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='recipientCipher_addSigner' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='byte[]'] and parameter[3][@type='PrivateKey']]"
		[Register ("recipientCipher_addSigner", "(J[BLcom/galvivo/crypto/foundation/PrivateKey;)V", "GetRecipientCipher_addSigner_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe void RecipientCipher_addSigner (long p0, byte[] p1, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p2)
		{
			// Follows the same copy-in, copy-back and release steps as
			// RecipientCipher_addKeyRecipient, with the key typed as IPrivateKey.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				const string __id = "recipientCipher_addSigner.(J[BLcom/galvivo/crypto/foundation/PrivateKey;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// A null key becomes a null Java reference; a non-null key must be a
				// Java.Lang.Object for the cast to succeed.
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// After the call, syncs the Java array back into p1, then frees its local
				// reference.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps the array and key alive across the Java call.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Void-returning connector for recipientCipher_clearRecipients. It takes only the long
		/// argument.
		/// </summary>
		static Delegate GetRecipientCipher_clearRecipients_JHandler ()
		{
			if (cb_recipientCipher_clearRecipients_J == null)
				cb_recipientCipher_clearRecipients_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_RecipientCipher_clearRecipients_J));
			return cb_recipientCipher_clearRecipients_J;
		}

		static void n_RecipientCipher_clearRecipients_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the Java call to the managed RecipientCipher_clearRecipients with p0
			// unchanged.
			__this.RecipientCipher_clearRecipients (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='recipientCipher_clearRecipients' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("recipientCipher_clearRecipients", "(J)V", "GetRecipientCipher_clearRecipients_JHandler")]
		public virtual unsafe void RecipientCipher_clearRecipients (long p0)
		{
			// (J)V means one long argument and no result, so the void invoker is used.
			const string __id = "recipientCipher_clearRecipients.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}
}
