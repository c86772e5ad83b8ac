/*
 * Binds Java methods of the FoundationJNI class to .NET for the compound-key-algorithm operations:
 * creating an instance, importing and exporting keys, generating ephemeral keys, signing, setting
 * a random source, and saving or restoring algorithm info. Most operations appear as a trio. A
 * static handler getter lazily builds and caches a marshalling delegate. A static n_ callback
 * turns the raw JNI handles Java passes in into managed objects and calls the virtual method. The
 * virtual method packs its arguments into JNI values and invokes the Java method by name and
 * signature through _members. The Register attribute on each virtual method ties these together by
 * naming the Java method, its JNI signature and the handler getter.
 */
using System;
using Android.Runtime;
using Com.Galvivo.Crypto.Foundation;
using Java.Interop;
using Java.Lang;

namespace Com.Galvivo.Crypto.Foundation
{
	public partial class FoundationJNI : global::Java.Lang.Object
	{
#pragma warning disable 0169
		/// <summary>
		/// Entry point Java uses to reach the managed export of a private key. Every incoming
		/// reference is wrapped with DoNotTransfer, so the callback borrows the JNI handles and
		/// never frees them. Java keeps ownership of the arguments.
		/// </summary>
		static IntPtr n_CompoundKeyAlg_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			// Resolves the managed peer for the Java object the call was made on. The
			// null-forgiving operator only silences the compiler; it does not check for a missing
			// peer.
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// Goes through the virtual method, so a .NET subclass that overrides
			// CompoundKeyAlg_exportPrivateKey gets the call from Java here.
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey __ret = __this.CompoundKeyAlg_exportPrivateKey (p0, p1);
			// Java expects a local reference as the return value, so the managed result is
			// converted into a fresh local JNI handle rather than handing back the peer's own
			// handle.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor reads as: J is a Java long, then one object of class PrivateKey,
		/// returning a RawPrivateKey object. The third string must match the name of a static
		/// handler getter exactly, because the runtime finds the getter by that name when Java
		/// overrides are registered.
		/// </summary>
		[global::Android.Runtime.Register("compoundKeyAlg_exportPrivateKey", "(JLcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;", "GetCompoundKeyAlg_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.RawPrivateKey CompoundKeyAlg_exportPrivateKey (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1)
		{
			try {
				// Exactly two argument slots, one per parameter in the JNI signature. A count that
				// does not match the signature would pass garbage or drop an argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null key becomes a Java null (IntPtr.Zero). A non-null value is cast to
				// Java.Lang.Object to reach its JNI handle, so any IPrivateKey that is not backed
				// by a Java.Lang.Object throws InvalidCastException here.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The id string is method name, a dot, then the JNI signature; _members uses it to
				// look up the Java method. It has to stay identical to the Register attribute or
				// the lookup fails.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("compoundKeyAlg_exportPrivateKey.(JLcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;", this, __args);
				// TransferLocalRef hands ownership of the returned local reference to the managed
				// wrapper. That wrapper then releases it, so the handle must not be deleted again
				// by the caller.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p1's managed peer reachable until the Java call has returned. Otherwise
				// the collector could finalize it and release the handle stored in the argument
				// array while Java is still using it.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate the runtime registers as the native implementation of
		/// compoundKeyAlg_exportPublicKey. It is created on the first request and reused on later
		/// ones.
		/// </summary>
		static Delegate GetCompoundKeyAlg_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			// The delegate is cached in a static field so that later requests reuse one instance
			// and it is not garbage collected while native code may still call it.
			if (cb_compoundKeyAlg_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_compoundKeyAlg_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_CompoundKeyAlg_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_);
			return cb_compoundKeyAlg_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_;
		}

		/// <summary>
		/// Same path as the private-key export: borrow the handles, call the virtual method, and
		/// return the result as a new local reference.
		/// </summary>
		static IntPtr n_CompoundKeyAlg_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey __ret = __this.CompoundKeyAlg_exportPublicKey (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps the managed method to Java's compoundKeyAlg_exportPublicKey, which takes a long and
		/// a PublicKey and returns a RawPublicKey.
		/// </summary>
		[global::Android.Runtime.Register("compoundKeyAlg_exportPublicKey", "(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;", "GetCompoundKeyAlg_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.RawPublicKey CompoundKeyAlg_exportPublicKey (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null key is sent to Java as a null reference. Whether Java accepts that is
				// decided on the Java side.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("compoundKeyAlg_exportPublicKey.(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;", this, __args);
				// A null result from Java comes through as handle zero, which GetObject turns into
				// a null managed reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only p1 needs KeepAlive. p0 is a plain long copied into the argument slot, so it
				// has no handle that could be released early.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		static Delegate GetCompoundKeyAlg_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_Handler ()
		{
			// First request builds the delegate and later requests return the cached one.
			if (cb_compoundKeyAlg_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_ == null)
				cb_compoundKeyAlg_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_CompoundKeyAlg_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_);
			return cb_compoundKeyAlg_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_;
		}

		/// <summary>
		/// Java hands in a Key and gets back a PrivateKey handle. The managed result is typed as
		/// the IPrivateKey interface, so any implementation that has a JNI handle can be returned.
		/// </summary>
		static IntPtr n_CompoundKeyAlg_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey __ret = __this.CompoundKeyAlg_generateEphemeralKey (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// The return type in the descriptor is PrivateKey, which is why the managed method returns
		/// IPrivateKey rather than a concrete class.
		/// </summary>
		[global::Android.Runtime.Register("compoundKeyAlg_generateEphemeralKey", "(JLcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetCompoundKeyAlg_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_Handler")]
		
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IPrivateKey CompoundKeyAlg_generateEphemeralKey (long p0, global::Com.Galvivo.Crypto.Foundation.IKey p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// InvokeVirtualObjectMethod performs a virtual Java call, so a Java subclass's
				// override of compoundKeyAlg_generateEphemeralKey is the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("compoundKeyAlg_generateEphemeralKey.(JLcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;", this, __args);
				// The returned handle is wrapped as IPrivateKey; GetObject picks or creates a
				// managed wrapper that exposes that interface.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		static Delegate GetCompoundKeyAlg_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
		{
			// Same lazy caching as the other handler getters, keyed on a separate static field for
			// the private-key import.
			if (cb_compoundKeyAlg_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
				cb_compoundKeyAlg_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_CompoundKeyAlg_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_);
			return cb_compoundKeyAlg_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
		}

		/// <summary>
		/// Converse of the export callback: a RawPrivateKey handle comes in and an IPrivateKey
		/// handle goes out.
		/// </summary>
		static IntPtr n_CompoundKeyAlg_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// RawPrivateKey is a concrete class here, not an interface, so GetObject is asked for
			// that class directly.
			global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey __ret = __this.CompoundKeyAlg_importPrivateKey (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register("compoundKeyAlg_importPrivateKey", "(JLcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetCompoundKeyAlg_importPrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler")]
		
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IPrivateKey CompoundKeyAlg_importPrivateKey (long p0, global::Com.Galvivo.Crypto.Foundation.RawPrivateKey p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// RawPrivateKey derives from Java.Lang.Object directly, so this cast is an upcast
				// and cannot fail.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("compoundKeyAlg_importPrivateKey.(JLcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", this, __args);
				// Ownership of the returned local reference moves to the new wrapper, the same as
				// for the other object-returning calls.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		static Delegate GetCompoundKeyAlg_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
		{
			if (cb_compoundKeyAlg_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ == null)
				cb_compoundKeyAlg_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_CompoundKeyAlg_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_);
			return cb_compoundKeyAlg_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
		}

		/// <summary>
		/// Mirror of the private-key import for public keys, borrowing both incoming handles
		/// without taking ownership.
		/// </summary>
		static IntPtr n_CompoundKeyAlg_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.RawPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPublicKey __ret = __this.CompoundKeyAlg_importPublicKey (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register("compoundKeyAlg_importPublicKey", "(JLcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;", "GetCompoundKeyAlg_importPublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
		
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IPublicKey CompoundKeyAlg_importPublicKey (long p0, global::Com.Galvivo.Crypto.Foundation.RawPublicKey p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// Null raw key becomes a Java null; otherwise the wrapper's own handle is passed
				// without copying.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("compoundKeyAlg_importPublicKey.(JLcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for the only operation in this class that takes two private keys.
		/// </summary>
		static Delegate GetCompoundKeyAlg_makeKey_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_compoundKeyAlg_makeKey_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_compoundKeyAlg_makeKey_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLL_L) n_CompoundKeyAlg_makeKey_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_compoundKeyAlg_makeKey_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Both key handles are borrowed with DoNotTransfer and converted separately. p1 and p2
		/// keep their positions, so swapping them would swap the arguments Java intended.
		/// </summary>
		static IntPtr n_CompoundKeyAlg_makeKey_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey __ret = __this.CompoundKeyAlg_makeKey (p0, p1, p2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register("compoundKeyAlg_makeKey", "(JLcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetCompoundKeyAlg_makeKey_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IPrivateKey CompoundKeyAlg_makeKey (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p2)
		{
			try {
				// Three slots: the long followed by the two key references, in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				// Each key is independently null-checked, so either one, or both, can reach Java
				// as null.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("compoundKeyAlg_makeKey.(JLcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both keys must stay alive until the call returns, since both of their handles
				// sit in the argument array.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		static Delegate GetCompoundKeyAlg_newHandler ()
		{
			// No-argument handler. Its delegate shape PP_J takes only env and this and returns a
			// long.
			if (cb_compoundKeyAlg_new == null)
				cb_compoundKeyAlg_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_CompoundKeyAlg_new);
			return cb_compoundKeyAlg_new;
		}

		/// <summary>
		/// Returns the long from the managed method unchanged. A primitive needs no handle
		/// conversion, unlike the object-returning callbacks.
		/// </summary>
		static long n_CompoundKeyAlg_new (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CompoundKeyAlg_new ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register("compoundKeyAlg_new", "()J", "GetCompoundKeyAlg_newHandler")]
		
		public unsafe virtual long CompoundKeyAlg_new ()
		{
			// The descriptor ()J means no parameters and a long result.
			const string __id = "compoundKeyAlg_new.()J";
			try {
				// Null is passed as the argument pointer because the Java method takes no
				// arguments. InvokeVirtualInt64Method returns the long directly, with no handle to
				// wrap or release.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetCompoundKeyAlg_produceAlgInfo_JHandler ()
		{
			// Lazily builds the delegate for producing algorithm info, whose shape PPJ_L is one
			// long in and one reference out.
			if (cb_compoundKeyAlg_produceAlgInfo_J == null)
				cb_compoundKeyAlg_produceAlgInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_CompoundKeyAlg_produceAlgInfo_J);
			return cb_compoundKeyAlg_produceAlgInfo_J;
		}

		/// <summary>
		/// Only a long comes in, so there is no argument handle to convert, just the peer for this.
		/// </summary>
		static IntPtr n_CompoundKeyAlg_produceAlgInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IAlgInfo __ret = __this.CompoundKeyAlg_produceAlgInfo (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register("compoundKeyAlg_produceAlgInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetCompoundKeyAlg_produceAlgInfo_JHandler")]
		
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IAlgInfo CompoundKeyAlg_produceAlgInfo (long p0)
		{
			const string __id = "compoundKeyAlg_produceAlgInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				// A single slot for the long; no object arguments means no KeepAlive is needed
				// afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// An empty finally block is left after this call because there is nothing to keep
				// alive or free.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetCompoundKeyAlg_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler ()
		{
			// The delegate shape PPJL_V ends in V, so the callback returns nothing to Java.
			if (cb_compoundKeyAlg_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ == null)
				cb_compoundKeyAlg_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_CompoundKeyAlg_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_);
			return cb_compoundKeyAlg_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
		}

		/// <summary>
		/// Void callback: after the managed call there is no result to turn into a JNI handle.
		/// </summary>
		static void n_CompoundKeyAlg_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The AlgInfo handle is borrowed, not owned, so the managed wrapper made here does not
			// release Java's reference.
			global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.CompoundKeyAlg_restoreAlgInfo (p0, p1);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register("compoundKeyAlg_restoreAlgInfo", "(JLcom/galvivo/crypto/foundation/AlgInfo;)V", "GetCompoundKeyAlg_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler")]
		
		public unsafe virtual void CompoundKeyAlg_restoreAlgInfo (long p0, global::Com.Galvivo.Crypto.Foundation.IAlgInfo p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Here the id is a local variable rather than a const, but it is still the
				// name-plus-signature key that _members uses to find the method.
				var __id = "compoundKeyAlg_restoreAlgInfo.(JLcom/galvivo/crypto/foundation/AlgInfo;)V";
				// InvokeVirtualVoidMethod discards no result. Exceptions thrown in Java surface to
				// the managed caller from this call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// p1 stays reachable through the Java call so its handle remains valid while Java
				// uses it.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		static Delegate GetCompoundKeyAlg_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler ()
		{
			// Handler for installing the random source; it is built once and then served from its
			// static field.
			if (cb_compoundKeyAlg_setRandom_JLcom_galvivo_crypto_foundation_Random_ == null)
				cb_compoundKeyAlg_setRandom_JLcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_CompoundKeyAlg_setRandom_JLcom_galvivo_crypto_foundation_Random_);
			return cb_compoundKeyAlg_setRandom_JLcom_galvivo_crypto_foundation_Random_;
		}

		/// <summary>
		/// Converts the Java Random handle into IRandom and passes it on unchanged together with
		/// the long.
		/// </summary>
		static void n_CompoundKeyAlg_setRandom_JLcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IRandom p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.CompoundKeyAlg_setRandom (p0, p1);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register("compoundKeyAlg_setRandom", "(JLcom/galvivo/crypto/foundation/Random;)V", "GetCompoundKeyAlg_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler")]
		
		public unsafe virtual void CompoundKeyAlg_setRandom (long p0, global::Com.Galvivo.Crypto.Foundation.IRandom p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null IRandom goes to Java as a null reference; a non-null one must be backed
				// by a Java.Lang.Object or the cast throws.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __id = "compoundKeyAlg_setRandom.(JLcom/galvivo/crypto/foundation/Random;)V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for the setup call that takes only the long and returns nothing.
		/// </summary>
		static Delegate GetCompoundKeyAlg_setupDefaults_JHandler ()
		{
			if (cb_compoundKeyAlg_setupDefaults_J == null)
				cb_compoundKeyAlg_setupDefaults_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_CompoundKeyAlg_setupDefaults_J);
			return cb_compoundKeyAlg_setupDefaults_J;
		}

		/// <summary>
		/// Plain forwarding: there are no object arguments and nothing to return.
		/// </summary>
		static void n_CompoundKeyAlg_setupDefaults_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CompoundKeyAlg_setupDefaults (p0);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register("compoundKeyAlg_setupDefaults", "(J)V", "GetCompoundKeyAlg_setupDefaults_JHandler")]
		
		public unsafe virtual void CompoundKeyAlg_setupDefaults (long p0)
		{
			// Descriptor (J)V means one long in and no result.
			const string __id = "compoundKeyAlg_setupDefaults.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for the signing call, whose delegate shape PPJLLL_L has three reference
		/// arguments: key, algorithm id and byte array.
		/// </summary>
		static Delegate GetCompoundKeyAlg_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler ()
		{
			if (cb_compoundKeyAlg_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB == null)
				cb_compoundKeyAlg_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLLL_L) n_CompoundKeyAlg_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB);
			return cb_compoundKeyAlg_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB;
		}

		/// <summary>
		/// Byte arrays cross JNI by copying, so this callback copies in both directions around the
		/// managed call.
		/// </summary>
		static IntPtr n_CompoundKeyAlg_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.AlgId p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.GetArray copies the Java byte[] into a new managed array. The managed method
			// therefore works on a copy, not on Java's storage.
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Calls the managed signer, then copies its returned byte array into a new Java array
			// to give back.
			IntPtr __ret = JNIEnv.NewArray (__this.CompoundKeyAlg_signHash (p0, p1, p2, p3));
			// Writes the managed copy back into Java's array, so any change the managed signer
			// made to the input bytes is visible to Java. This is skipped when Java passed null.
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor [B denotes a Java byte array, used both for the hash argument and for the
		/// signature result.
		/// </summary>
		[global::Android.Runtime.Register("compoundKeyAlg_signHash", "(JLcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/AlgId;[B)[B", "GetCompoundKeyAlg_signHash_JLcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler")]
		
		public unsafe virtual byte[] CompoundKeyAlg_signHash (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1, global::Com.Galvivo.Crypto.Foundation.AlgId p2, byte[] p3)
		{
			// Copies the managed hash into a new Java byte array before the call. This local
			// reference is owned here and freed in the finally block.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// The array is passed as the handle of the Java copy, not the managed array
				// itself.
				__args [3] = new JniArgumentValue (native_p3);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("compoundKeyAlg_signHash.(JLcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/AlgId;[B)[B", this, __args);
				// Copies Java's result array into a fresh managed byte[] and takes ownership of
				// the returned local reference.
				var __rsval = (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
				return __rsval;
			} finally {
				// Runs on both success and failure. It copies the Java array back into p3, so
				// changes Java made to the hash bytes reach the caller, then deletes the local
				// reference so it does not pile up. Both steps are skipped for a null p3.
				if (p3 != null) {
					JNIEnv.CopyArray (native_p3, p3);
					JNIEnv.DeleteLocalRef (native_p3);
				}
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				// p3 itself is kept alive too, since its contents are read back after the Java
				// call.
				GC.KeepAlive (p3);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for the signature-length query, whose shape PPJL_I returns a Java int.
		/// </summary>
		static Delegate GetCompoundKeyAlg_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_compoundKeyAlg_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_compoundKeyAlg_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_CompoundKeyAlg_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_compoundKeyAlg_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		/// <summary>
		/// Returns the int from the managed method as-is. An int result needs no conversion into a
		/// JNI handle, unlike the key and byte-array results.
		/// </summary>
		static int n_CompoundKeyAlg_signatureLen_JLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.CompoundKeyAlg_signatureLen (p0, p1);
			return __ret;
		}
#pragma warning restore 0169
	}
}
