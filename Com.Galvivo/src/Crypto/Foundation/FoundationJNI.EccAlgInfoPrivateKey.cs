/*
 * Binds Java methods of the FoundationJNI class to C#, so managed code can call them and Java can
 * call managed overrides back. Each Java method is handled in three parts. A public virtual
 * wrapper packs its arguments into JniArgumentValue slots and invokes the Java method through
 * _members by a "name.descriptor" string. A static n_ callback is what Java reaches for that
 * method. A static Get…Handler builds the delegate for that callback once and caches it in a cb_
 * field. Most methods take a long first argument; object references cross the boundary as JNI
 * handles.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/FoundationJNI", DoNotGenerateAcw=true)]
	public partial class FoundationJNI : global::Java.Lang.Object {
#pragma warning disable 0169
		/// <summary>
		/// Java calls this for curve25519_setEcies. It turns the raw receiver and argument handles
		/// back into managed wrappers, then calls the virtual method, so an override in a managed
		/// subclass is what runs.
		/// </summary>
		static void n_Curve25519_setEcies_JLcom_galvivo_crypto_foundation_Ecies_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			// DoNotTransfer because the incoming references belong to the JNI call frame; the
			// wrapper must use them without deleting them.
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.Ecies p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Ecies> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The long arrives as a plain value and is passed through unchanged; only object
			// arguments need handle lookup.
			__this.Curve25519_setEcies (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The attribute links three strings: the Java name, the JNI descriptor (J is a long, L…;
		/// an object, V a void return) and the handler method's name. Renaming any one without the
		/// others breaks the binding.
		/// </summary>
		[Register ("curve25519_setEcies", "(JLcom/galvivo/crypto/foundation/Ecies;)V", "GetCurve25519_setEcies_JLcom_galvivo_crypto_foundation_Ecies_Handler")]
		public virtual unsafe void Curve25519_setEcies (long p0, global::Com.Galvivo.Crypto.Foundation.Ecies p1)
		{
			try {
				// Two slots are allocated on the stack, one per Java parameter in descriptor
				// order. The pointer is valid only inside this method, which is all the
				// synchronous call needs.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null wrapper becomes IntPtr.Zero, which Java receives as null. Otherwise the
				// wrapper's current JNI handle is passed.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The method is looked up by this exact "name.descriptor" key, which must agree
				// with the Register attribute above or the lookup fails.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("curve25519_setEcies.(JLcom/galvivo/crypto/foundation/Ecies;)V", this, __args);
			} finally {
				// This runs in finally so it happens even if the call throws. It keeps p1
				// reachable until the Java call has returned, so its handle cannot be released
				// while Java is still using it.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Gives the runtime the delegate that Java's curve25519_setRandom entry should call. It is
		/// named in the Register attribute below.
		/// </summary>
		static Delegate GetCurve25519_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler ()
		{
			// The delegate is created on first request and then reused from the static field.
			// Holding it there also keeps it reachable for as long as native code may call it.
			if (cb_curve25519_setRandom_JLcom_galvivo_crypto_foundation_Random_ == null)
				cb_curve25519_setRandom_JLcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Curve25519_setRandom_JLcom_galvivo_crypto_foundation_Random_);
			return cb_curve25519_setRandom_JLcom_galvivo_crypto_foundation_Random_;
		}

		static void n_Curve25519_setRandom_JLcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java Random type is surfaced as the IRandom interface, so GetObject produces an
			// interface wrapper rather than a class instance.
			global::Com.Galvivo.Crypto.Foundation.IRandom p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Curve25519_setRandom (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same shape as curve25519_setEcies, but the second parameter's descriptor names the
		/// Random type instead.
		/// </summary>
		[Register ("curve25519_setRandom", "(JLcom/galvivo/crypto/foundation/Random;)V", "GetCurve25519_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe void Curve25519_setRandom (long p0, global::Com.Galvivo.Crypto.Foundation.IRandom p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// Null handling matches the other object arguments: a missing IRandom is sent as a
				// Java null.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("curve25519_setRandom.(JLcom/galvivo/crypto/foundation/Random;)V", this, __args);
			} finally {
				// Keeps p1 alive across the call for the same reason as in Curve25519_setEcies.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate shape _JniMarshal_PPJ_V carries only the long after env and receiver,
		/// matching the (J)V descriptor.
		/// </summary>
		static Delegate GetCurve25519_setupDefaults_JHandler ()
		{
			if (cb_curve25519_setupDefaults_J == null)
				cb_curve25519_setupDefaults_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Curve25519_setupDefaults_J);
			return cb_curve25519_setupDefaults_J;
		}

		/// <summary>
		/// Only the receiver needs a lookup here, because the single argument is a primitive long.
		/// </summary>
		static void n_Curve25519_setupDefaults_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Curve25519_setupDefaults (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// No try/finally is needed, because the only argument is a long and no managed object must
		/// be kept alive.
		/// </summary>
		[Register ("curve25519_setupDefaults", "(J)V", "GetCurve25519_setupDefaults_JHandler")]
		public virtual unsafe void Curve25519_setupDefaults (long p0)
		{
			// One slot, holding the long.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("curve25519_setupDefaults.(J)V", this, __args);
		}

#pragma warning disable 0169
		static Delegate GetCurve25519_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_Handler ()
		{
			if (cb_curve25519_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_ == null)
				cb_curve25519_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_Curve25519_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_);
			return cb_curve25519_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_;
		}

		/// <summary>
		/// The int from the managed method is returned to Java as is; primitives need no handle
		/// conversion.
		/// </summary>
		static int n_Curve25519_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java Key argument is wrapped as the IKey interface before the managed method
			// sees it.
			global::Com.Galvivo.Crypto.Foundation.IKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Curve25519_sharedKeyLen (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("curve25519_sharedKeyLen", "(JLcom/galvivo/crypto/foundation/Key;)I", "GetCurve25519_sharedKeyLen_JLcom_galvivo_crypto_foundation_Key_Handler")]
		public virtual unsafe int Curve25519_sharedKeyLen (long p0, global::Com.Galvivo.Crypto.Foundation.IKey p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// InvokeVirtualInt32Method returns the Java int directly as a C# int.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("curve25519_sharedKeyLen.(JLcom/galvivo/crypto/foundation/Key;)I", this, __args);
				return __rm;
			} finally {
				// Keeps the key wrapper alive until the Java call finishes, including when it
				// throws.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The _L suffix means the callback returns an object reference to Java as an IntPtr.
		/// </summary>
		static Delegate GetEccAlgInfo_algId_JHandler ()
		{
			if (cb_eccAlgInfo_algId_J == null)
				cb_eccAlgInfo_algId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_EccAlgInfo_algId_J);
			return cb_eccAlgInfo_algId_J;
		}

		/// <summary>
		/// Java calls this when it needs eccAlgInfo_algId answered by managed code.
		/// </summary>
		static IntPtr n_EccAlgInfo_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId __ret = __this.EccAlgInfo_algId (p0);
			// The managed AlgId result must go back as a JNI reference. ToLocalJniHandle creates a
			// new local reference that the Java side receives.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor takes a long and returns an AlgId object.
		/// </summary>
		[Register ("eccAlgInfo_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetEccAlgInfo_algId_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId EccAlgInfo_algId (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The result comes back as a JNI object reference, not yet a managed wrapper.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("eccAlgInfo_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;", this, __args);
			// TransferLocalRef hands the returned local reference to the wrapper, which takes it
			// over. Without it, each call would leave a local reference behind in the current JNI
			// frame.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for eccAlgInfo_close, which takes a long and returns nothing.
		/// </summary>
		static Delegate GetEccAlgInfo_close_JHandler ()
		{
			if (cb_eccAlgInfo_close_J == null)
				cb_eccAlgInfo_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_EccAlgInfo_close_J);
			return cb_eccAlgInfo_close_J;
		}

		/// <summary>
		/// Forwards the long to the virtual close method. Nothing is returned to Java.
		/// </summary>
		static void n_EccAlgInfo_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EccAlgInfo_close (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Like Curve25519_setupDefaults, this passes one long and needs no KeepAlive.
		/// </summary>
		[Register ("eccAlgInfo_close", "(J)V", "GetEccAlgInfo_close_JHandler")]
		public virtual unsafe void EccAlgInfo_close (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("eccAlgInfo_close.(J)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for eccAlgInfo_domainId, built the same way as the algId handler but bound to a
		/// different callback.
		/// </summary>
		static Delegate GetEccAlgInfo_domainId_JHandler ()
		{
			if (cb_eccAlgInfo_domainId_J == null)
				cb_eccAlgInfo_domainId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_EccAlgInfo_domainId_J);
			return cb_eccAlgInfo_domainId_J;
		}

		static IntPtr n_EccAlgInfo_domainId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result type here is OidId, not AlgId. The returned reference is still made with
			// ToLocalJniHandle.
			global::Com.Galvivo.Crypto.Foundation.OidId __ret = __this.EccAlgInfo_domainId (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor returns OidId; the JNI string must name that class exactly, with slashes
		/// as package separators.
		/// </summary>
		[Register ("eccAlgInfo_domainId", "(J)Lcom/galvivo/crypto/foundation/OidId;", "GetEccAlgInfo_domainId_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.OidId EccAlgInfo_domainId (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("eccAlgInfo_domainId.(J)Lcom/galvivo/crypto/foundation/OidId;", this, __args);
			// Wraps the returned OidId reference and takes over the local reference, as in
			// EccAlgInfo_algId.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for eccAlgInfo_keyId. Its descriptor is identical to eccAlgInfo_domainId, so
		/// only the method name tells the two apart.
		/// </summary>
		static Delegate GetEccAlgInfo_keyId_JHandler ()
		{
			if (cb_eccAlgInfo_keyId_J == null)
				cb_eccAlgInfo_keyId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_EccAlgInfo_keyId_J);
			return cb_eccAlgInfo_keyId_J;
		}

		static IntPtr n_EccAlgInfo_keyId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversion as domainId. A managed override must return the OidId Java expects
			// from keyId.
			global::Com.Galvivo.Crypto.Foundation.OidId __ret = __this.EccAlgInfo_keyId (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Only the "eccAlgInfo_keyId" name separates this binding from EccAlgInfo_domainId, since
		/// the signatures match.
		/// </summary>
		[Register ("eccAlgInfo_keyId", "(J)Lcom/galvivo/crypto/foundation/OidId;", "GetEccAlgInfo_keyId_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.OidId EccAlgInfo_keyId (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("eccAlgInfo_keyId.(J)Lcom/galvivo/crypto/foundation/OidId;", this, __args);
			// Takes over the returned local reference and wraps it as OidId.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// PP_J means no arguments after env and receiver, and a long return.
		/// </summary>
		static Delegate GetEccAlgInfo_newHandler ()
		{
			if (cb_eccAlgInfo_new == null)
				cb_eccAlgInfo_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_EccAlgInfo_new);
			return cb_eccAlgInfo_new;
		}

		/// <summary>
		/// Parameterless callback; the only lookup is the receiver peer.
		/// </summary>
		static long n_EccAlgInfo_new (IntPtr jnienv, IntPtr native__this)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			long __ret = __this.EccAlgInfo_new ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The ()J descriptor takes nothing and returns a long. It shares its Java name with the
		/// three-argument overload below.
		/// </summary>
		[Register ("eccAlgInfo_new", "()J", "GetEccAlgInfo_newHandler")]
		public virtual unsafe long EccAlgInfo_new ()
		{
			// With no parameters, null is passed in place of an argument array.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("eccAlgInfo_new.()J", this, null);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for the three-reference overload of eccAlgInfo_new. Its delegate shape PPLLL_J
		/// takes three object references and returns a long.
		/// </summary>
		static Delegate GetEccAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_OidId_Lcom_galvivo_crypto_foundation_OidId_Handler ()
		{
			if (cb_eccAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_OidId_Lcom_galvivo_crypto_foundation_OidId_ == null)
				cb_eccAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_OidId_Lcom_galvivo_crypto_foundation_OidId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_J) n_EccAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_OidId_Lcom_galvivo_crypto_foundation_OidId_);
			return cb_eccAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_OidId_Lcom_galvivo_crypto_foundation_OidId_;
		}

		/// <summary>
		/// Each of the three native handles is resolved on its own into an AlgId or OidId wrapper
		/// before the managed overload is called.
		/// </summary>
		static long n_EccAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_OidId_Lcom_galvivo_crypto_foundation_OidId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.OidId p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.OidId p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.OidId> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Overload resolution in C# picks the three-argument EccAlgInfo_new here, not the
			// parameterless one.
			long __ret = __this.EccAlgInfo_new (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Both Java overloads are named eccAlgInfo_new, so this descriptor alone decides which one
		/// is bound.
		/// </summary>
		[Register ("eccAlgInfo_new", "(Lcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/OidId;Lcom/galvivo/crypto/foundation/OidId;)J", "GetEccAlgInfo_new_Lcom_galvivo_crypto_foundation_AlgId_Lcom_galvivo_crypto_foundation_OidId_Lcom_galvivo_crypto_foundation_OidId_Handler")]
		public virtual unsafe long EccAlgInfo_new (global::Com.Galvivo.Crypto.Foundation.AlgId p0, global::Com.Galvivo.Crypto.Foundation.OidId p1, global::Com.Galvivo.Crypto.Foundation.OidId p2)
		{
			try {
				// Three slots, in the order AlgId, OidId, OidId, matching the descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Each argument is converted the same way: null becomes IntPtr.Zero and a wrapper
				// becomes its handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// The full descriptor in the key picks this overload rather than the parameterless
				// eccAlgInfo_new.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("eccAlgInfo_new.(Lcom/galvivo/crypto/foundation/AlgId;Lcom/galvivo/crypto/foundation/OidId;Lcom/galvivo/crypto/foundation/OidId;)J", this, __args);
				return __rm;
			} finally {
				// All three wrappers are kept alive until the call returns, because their handles
				// were read before the call.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for eccPrivateKey_algId. It has the same shape as eccAlgInfo_algId but belongs
		/// to the private-key group of methods.
		/// </summary>
		static Delegate GetEccPrivateKey_algId_JHandler ()
		{
			if (cb_eccPrivateKey_algId_J == null)
				cb_eccPrivateKey_algId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_EccPrivateKey_algId_J);
			return cb_eccPrivateKey_algId_J;
		}

		static IntPtr n_EccPrivateKey_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns an AlgId to Java through a new local reference.
			global::Com.Galvivo.Crypto.Foundation.AlgId __ret = __this.EccPrivateKey_algId (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor takes a long and returns an AlgId.
		/// </summary>
		[Register ("eccPrivateKey_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetEccPrivateKey_algId_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId EccPrivateKey_algId (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("eccPrivateKey_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;", this, __args);
			// The wrapper takes ownership of the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for eccPrivateKey_algInfo. The Java return type AlgInfo appears on the C# side
		/// as IAlgInfo.
		/// </summary>
		static Delegate GetEccPrivateKey_algInfo_JHandler ()
		{
			if (cb_eccPrivateKey_algInfo_J == null)
				cb_eccPrivateKey_algInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_EccPrivateKey_algInfo_J);
			return cb_eccPrivateKey_algInfo_J;
		}

		static IntPtr n_EccPrivateKey_algInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed override returns the interface type. ToLocalJniHandle still produces a
			// Java reference for it.
			global::Com.Galvivo.Crypto.Foundation.IAlgInfo __ret = __this.EccPrivateKey_algInfo (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor returns AlgInfo, bound here as the IAlgInfo interface.
		/// </summary>
		[Register ("eccPrivateKey_algInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetEccPrivateKey_algInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo EccPrivateKey_algInfo (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("eccPrivateKey_algInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;", this, __args);
			// GetObject is asked for the interface, so the caller gets an IAlgInfo wrapper over
			// the returned reference.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// The _I delegate shape returns an int for eccPrivateKey_bitlen.
		/// </summary>
		static Delegate GetEccPrivateKey_bitlen_JHandler ()
		{
			if (cb_eccPrivateKey_bitlen_J == null)
				cb_eccPrivateKey_bitlen_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_EccPrivateKey_bitlen_J);
			return cb_eccPrivateKey_bitlen_J;
		}

		static int n_EccPrivateKey_bitlen_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int result crosses back to Java unchanged.
			int __ret = __this.EccPrivateKey_bitlen (p0);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("eccPrivateKey_bitlen", "(J)I", "GetEccPrivateKey_bitlen_JHandler")]
		public virtual unsafe int EccPrivateKey_bitlen (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The Java int is returned directly with no wrapper.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("eccPrivateKey_bitlen.(J)I", this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for eccPrivateKey_close: a long in, nothing out.
		/// </summary>
		static Delegate GetEccPrivateKey_close_JHandler ()
		{
			if (cb_eccPrivateKey_close_J == null)
				cb_eccPrivateKey_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_EccPrivateKey_close_J);
			return cb_eccPrivateKey_close_J;
		}

		static void n_EccPrivateKey_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual close so a managed override can handle it.
			__this.EccPrivateKey_close (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Single long argument and void return, so no KeepAlive is needed.
		/// </summary>
		[Register ("eccPrivateKey_close", "(J)V", "GetEccPrivateKey_close_JHandler")]
		public virtual unsafe void EccPrivateKey_close (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("eccPrivateKey_close.(J)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for eccPrivateKey_extractPublicKey, which returns an object reference to Java.
		/// </summary>
		static Delegate GetEccPrivateKey_extractPublicKey_JHandler ()
		{
			if (cb_eccPrivateKey_extractPublicKey_J == null)
				cb_eccPrivateKey_extractPublicKey_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_EccPrivateKey_extractPublicKey_J);
			return cb_eccPrivateKey_extractPublicKey_J;
		}

		static IntPtr n_EccPrivateKey_extractPublicKey_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result is the IPublicKey interface. It is converted to a new local reference for
			// Java.
			global::Com.Galvivo.Crypto.Foundation.IPublicKey __ret = __this.EccPrivateKey_extractPublicKey (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor returns the Java PublicKey type, bound as IPublicKey.
		/// </summary>
		[Register ("eccPrivateKey_extractPublicKey", "(J)Lcom/galvivo/crypto/foundation/PublicKey;", "GetEccPrivateKey_extractPublicKey_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey EccPrivateKey_extractPublicKey (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("eccPrivateKey_extractPublicKey.(J)Lcom/galvivo/crypto/foundation/PublicKey;", this, __args);
			// Wraps the returned reference as IPublicKey and takes over the local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// The _Z shape returns a Java boolean, matching the Z in the descriptor.
		/// </summary>
		static Delegate GetEccPrivateKey_isValid_JHandler ()
		{
			if (cb_eccPrivateKey_isValid_J == null)
				cb_eccPrivateKey_isValid_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_Z) n_EccPrivateKey_isValid_J);
			return cb_eccPrivateKey_isValid_J;
		}

		static bool n_EccPrivateKey_isValid_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The bool from the managed method is handed straight back to Java.
			bool __ret = __this.EccPrivateKey_isValid (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor (J)Z takes a long and returns a boolean.
		/// </summary>
		[Register ("eccPrivateKey_isValid", "(J)Z", "GetEccPrivateKey_isValid_JHandler")]
		public virtual unsafe bool EccPrivateKey_isValid (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// InvokeVirtualBooleanMethod maps the Java boolean to a C# bool.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("eccPrivateKey_isValid.(J)Z", this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for eccPrivateKey_len, the same int-returning shape as eccPrivateKey_bitlen.
		/// </summary>
		static Delegate GetEccPrivateKey_len_JHandler ()
		{
			if (cb_eccPrivateKey_len_J == null)
				cb_eccPrivateKey_len_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_I) n_EccPrivateKey_len_J);
			return cb_eccPrivateKey_len_J;
		}

		static int n_EccPrivateKey_len_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the int without conversion.
			int __ret = __this.EccPrivateKey_len (p0);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("eccPrivateKey_len", "(J)I", "GetEccPrivateKey_len_JHandler")]
		public virtual unsafe int EccPrivateKey_len (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Invoked by name and descriptor; the int comes back directly.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("eccPrivateKey_len.(J)I", this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Parameterless handler for eccPrivateKey_new; the delegate returns a long.
		/// </summary>
		static Delegate GetEccPrivateKey_newHandler ()
		{
			if (cb_eccPrivateKey_new == null)
				cb_eccPrivateKey_new = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_EccPrivateKey_new);
			return cb_eccPrivateKey_new;
		}

		static long n_EccPrivateKey_new (IntPtr jnienv, IntPtr native__this)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The long produced by the managed method is returned to Java as is.
			long __ret = __this.EccPrivateKey_new ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The ()J descriptor takes no arguments and returns a long.
		/// </summary>
		[Register ("eccPrivateKey_new", "()J", "GetEccPrivateKey_newHandler")]
		public virtual unsafe long EccPrivateKey_new ()
		{
			// No arguments, so null is passed where the argument array would go.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("eccPrivateKey_new.()J", this, null);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for eccPublicKey_algId, built the same way as the private-key version.
		/// </summary>
		static Delegate GetEccPublicKey_algId_JHandler ()
		{
			if (cb_eccPublicKey_algId_J == null)
				cb_eccPublicKey_algId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_EccPublicKey_algId_J);
			return cb_eccPublicKey_algId_J;
		}

		static IntPtr n_EccPublicKey_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the AlgId through a new local JNI reference.
			global::Com.Galvivo.Crypto.Foundation.AlgId __ret = __this.EccPublicKey_algId (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor takes a long and returns an AlgId; the name puts it in the public-key
		/// group.
		/// </summary>
		[Register ("eccPublicKey_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetEccPublicKey_algId_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId EccPublicKey_algId (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("eccPublicKey_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;", this, __args);
			// The wrapper takes over the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for eccPublicKey_algInfo, which returns the AlgInfo interface type.
		/// </summary>
		static Delegate GetEccPublicKey_algInfo_JHandler ()
		{
			if (cb_eccPublicKey_algInfo_J == null)
				cb_eccPublicKey_algInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_EccPublicKey_algInfo_J);
			return cb_eccPublicKey_algInfo_J;
		}

		static IntPtr n_EccPublicKey_algInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			FoundationJNI __this = global::Java.Lang.Object.GetObject<FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the IAlgInfo result into a local reference for Java.
			global::Com.Galvivo.Crypto.Foundation.IAlgInfo __ret = __this.EccPublicKey_algInfo (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor returns AlgInfo, exposed here as IAlgInfo.
		/// </summary>
		[Register ("eccPublicKey_algInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetEccPublicKey_algInfo_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo EccPublicKey_algInfo (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("eccPublicKey_algInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;", this, __args);
			// Wraps the returned reference as IAlgInfo and takes ownership of the local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
