/*
 * Connects Java instance methods of the FoundationJNI class to managed code, for the
 * recipient-cipher calls and the round5 key calls. A bound Java method has up to three parts. The
 * first is a virtual managed method that packs its arguments into a stack array and invokes the
 * Java method through _members, using its JNI name and descriptor. The second is a static handler
 * getter, named in the Register attribute, that lazily builds and caches a delegate. The third is
 * a static n_ callback wrapped by that delegate, which turns incoming JNI handles back into
 * managed objects and calls the virtual method. The long p0 passes unchanged through every path as
 * the first argument, and byte arrays are copied across and back in both directions so that the
 * callee's changes reach the caller's array.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	/// <java-name>
	/// com/galvivo/crypto/foundation/FoundationJNI
	/// </java-name>
	public partial class FoundationJNI : global::Java.Lang.Object {

		/// <java-name>
		/// recipientCipher_setRandom
		/// </java-name>
		[Register ("recipientCipher_setRandom", "(JLcom/galvivo/crypto/foundation/Random;)V", "GetRecipientCipher_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler")]
		public virtual unsafe void RecipientCipher_setRandom (long p0, global::Com.Galvivo.Crypto.Foundation.IRandom p1)
		{
			// The id is the Java method name and its JNI descriptor joined by a dot. The
			// descriptor (a J long, then a Random reference, returning V for void) must match the
			// Java declaration exactly, or the method is not found when it is called.
			const string __id = "recipientCipher_setRandom.(JLcom/galvivo/crypto/foundation/Random;)V";
			// The try/finally is here only so that GC.KeepAlive runs even when the Java call
			// throws.
			try {
				// stackalloc keeps the argument slots on the stack, so a call allocates nothing on
				// the managed heap. The slots must follow the parameter order of the descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null p1 is sent as IntPtr.Zero, which Java receives as null. Otherwise the
				// existing JNI handle of the wrapper is passed. This requires p1 to derive from
				// Java.Lang.Object, or the cast throws InvalidCastException.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Runs the Java method on the Java peer of this object and returns when that
				// method does. A Java exception comes back as a managed exception and goes
				// straight to the finally.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the raw handle of p1 was stored in __args, and that does not keep the
				// managed wrapper reachable. Without KeepAlive, the wrapper could be collected and
				// its handle released while Java is still using it.
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The Register attribute names this getter, and the runtime calls it to get the callback
		/// it registers with Java. The result is stored in a static field, so later requests reuse
		/// the same delegate.
		/// </summary>
		static Delegate GetRecipientCipher_setRandom_JLcom_galvivo_crypto_foundation_Random_Handler ()
		{
			// The cast picks a delegate shape that matches the callback: two pointers for the JNI
			// environment and this, a long and one reference, returning void. CreateDelegate wraps
			// it so it can be handed to JNI.
			if (cb_recipientCipher_setRandom_JLcom_galvivo_crypto_foundation_Random_ == null)
				cb_recipientCipher_setRandom_JLcom_galvivo_crypto_foundation_Random_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_RecipientCipher_setRandom_JLcom_galvivo_crypto_foundation_Random_);
			return cb_recipientCipher_setRandom_JLcom_galvivo_crypto_foundation_Random_;
		}

		/// <summary>
		/// Java enters managed code here through the registered delegate. native__this is the Java
		/// object whose method was invoked.
		/// </summary>
		static void n_RecipientCipher_setRandom_JLcom_galvivo_crypto_foundation_Random_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			// With DoNotTransfer, the incoming references stay owned by the Java caller, so
			// nothing is deleted here. GetObject returns the managed peer of that Java object.
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IRandom p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Dispatching through the virtual method lets an override in a managed subclass handle
			// the Java call.
			__this.RecipientCipher_setRandom (p0, p1);
		}

		/// <java-name>
		/// recipientCipher_setSignerHash
		/// </java-name>
		[Register ("recipientCipher_setSignerHash", "(JLcom/galvivo/crypto/foundation/Hash;)V", "GetRecipientCipher_setSignerHash_JLcom_galvivo_crypto_foundation_Hash_Handler")]
		public virtual unsafe void RecipientCipher_setSignerHash (long p0, global::Com.Galvivo.Crypto.Foundation.IHash p1)
		{
			// The descriptor is a long and a Hash reference, returning void. This is the same
			// shape as recipientCipher_setRandom, so both callbacks share the _JniMarshal_PPJL_V
			// delegate type.
			const string __id = "recipientCipher_setSignerHash.(JLcom/galvivo/crypto/foundation/Hash;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// The cast to Java.Lang.Object supplies the handle of the Hash wrapper. As with
				// setRandom, a null p1 reaches Java as null.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Hash wrapper, whose handle went into __args as a raw pointer, alive
				// until the Java call has finished.
				global::System.GC.KeepAlive (p1);
			}
		}

		static Delegate GetRecipientCipher_setSignerHash_JLcom_galvivo_crypto_foundation_Hash_Handler ()
		{
			if (cb_recipientCipher_setSignerHash_JLcom_galvivo_crypto_foundation_Hash_ == null)
				cb_recipientCipher_setSignerHash_JLcom_galvivo_crypto_foundation_Hash_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_RecipientCipher_setSignerHash_JLcom_galvivo_crypto_foundation_Hash_);
			return cb_recipientCipher_setSignerHash_JLcom_galvivo_crypto_foundation_Hash_;
		}

		static void n_RecipientCipher_setSignerHash_JLcom_galvivo_crypto_foundation_Hash_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Hash argument is resolved to its managed peer with DoNotTransfer before being
			// forwarded with p0.
			global::Com.Galvivo.Crypto.Foundation.IHash p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IHash> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.RecipientCipher_setSignerHash (p0, p1);
		}

		/// <java-name>
		/// recipientCipher_signerInfos
		/// </java-name>
		[Register ("recipientCipher_signerInfos", "(J)Lcom/galvivo/crypto/foundation/SignerInfoList;", "GetRecipientCipher_signerInfos_JHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.SignerInfoList RecipientCipher_signerInfos (long p0)
		{
			// There is no try/finally, because the only argument is a long and no managed wrapper
			// needs to be kept alive.
			const string __id = "recipientCipher_signerInfos.(J)Lcom/galvivo/crypto/foundation/SignerInfoList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// InvokeVirtualObjectMethod returns a local reference. TransferLocalRef hands it to
			// the SignerInfoList wrapper that GetObject returns, and that wrapper then owns it, so
			// the reference is not deleted here.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.SignerInfoList> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetRecipientCipher_signerInfos_JHandler ()
		{
			// _JniMarshal_PPJ_L is the environment, this and a long, returning a reference as an
			// IntPtr.
			if (cb_recipientCipher_signerInfos_J == null)
				cb_recipientCipher_signerInfos_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_RecipientCipher_signerInfos_J);
			return cb_recipientCipher_signerInfos_J;
		}

		static IntPtr n_RecipientCipher_signerInfos_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a fresh local reference for the Java caller, because the
			// managed wrapper keeps its own reference to the result.
			return JNIEnv.ToLocalJniHandle (__this.RecipientCipher_signerInfos (p0));
		}

		/// <java-name>
		/// recipientCipher_startDecryptionWithKey
		/// </java-name>
		[Register ("recipientCipher_startDecryptionWithKey", "(J[BLcom/galvivo/crypto/foundation/PrivateKey;[B)V", "GetRecipientCipher_startDecryptionWithKey_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler")]
		public virtual unsafe void RecipientCipher_startDecryptionWithKey (long p0, byte[] p1, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p2, byte[] p3)
		{
			const string __id = "recipientCipher_startDecryptionWithKey.(J[BLcom/galvivo/crypto/foundation/PrivateKey;[B)V";
			// Java cannot read managed byte arrays, so p1 and p3 are copied into new Java byte
			// arrays before the call. Each copy holds a local reference that this method must
			// delete.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			// Both arrays already exist when the try starts, so the finally copies back and
			// deletes their references even if the Java call throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The slot order (long, byte array, key, byte array) follows the descriptor
				// (J[BL...PrivateKey;[B)V. Reordering the slots would pass arguments to the wrong
				// parameters.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (native_p3);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The bytes of the Java array are copied back into p1, so any change Java made
				// appears in the caller's array, and then the local reference is deleted. Both
				// steps run only for a non-null p1, and p3 below gets the same treatment.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p3 != null) {
					JNIEnv.CopyArray (native_p3, p3);
					JNIEnv.DeleteLocalRef (native_p3);
				}
				// KeepAlive on all three arguments keeps each managed object reachable until the
				// Java call and the copy-backs are done. p2 matters most, because only its raw
				// handle was passed.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}

		static Delegate GetRecipientCipher_startDecryptionWithKey_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler ()
		{
			// _JniMarshal_PPJLLL_V is the long followed by three references (two arrays and the
			// key), returning void.
			if (cb_recipientCipher_startDecryptionWithKey_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayB == null)
				cb_recipientCipher_startDecryptionWithKey_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLLL_V) n_RecipientCipher_startDecryptionWithKey_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayB);
			return cb_recipientCipher_startDecryptionWithKey_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayB;
		}

		/// <summary>
		/// This is the reverse direction of the wrapper above: the Java byte arrays arrive as
		/// references and are copied into managed arrays.
		/// </summary>
		static void n_RecipientCipher_startDecryptionWithKey_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray builds a managed copy of the Java array. With DoNotTransfer, the caller
			// keeps its reference.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.RecipientCipher_startDecryptionWithKey (p0, p1, p2, p3);
			// After the managed method returns, each non-null managed array is copied back into
			// its Java array so that the Java caller sees any changes. These copies are not in a
			// finally, so they do not run if the method throws.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
		}

		/// <java-name>
		/// recipientCipher_startEncryption
		/// </java-name>
		[Register ("recipientCipher_startEncryption", "(J)V", "GetRecipientCipher_startEncryption_JHandler")]
		public virtual unsafe void RecipientCipher_startEncryption (long p0)
		{
			// Only a long crosses, so there are no handles to pass, no arrays to copy and nothing
			// to keep alive; the call just forwards p0.
			const string __id = "recipientCipher_startEncryption.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetRecipientCipher_startEncryption_JHandler ()
		{
			// _JniMarshal_PPJ_V is the environment, this and a long, returning void.
			if (cb_recipientCipher_startEncryption_J == null)
				cb_recipientCipher_startEncryption_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_RecipientCipher_startEncryption_J);
			return cb_recipientCipher_startEncryption_J;
		}

		static void n_RecipientCipher_startEncryption_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual method so that a managed override runs for the Java call.
			__this.RecipientCipher_startEncryption (p0);
		}

		/// <java-name>
		/// recipientCipher_startSignedEncryption
		/// </java-name>
		[Register ("recipientCipher_startSignedEncryption", "(JI)V", "GetRecipientCipher_startSignedEncryption_JIHandler")]
		public virtual unsafe void RecipientCipher_startSignedEncryption (long p0, int p1)
		{
			// The descriptor (JI)V takes a long and a 32-bit int. p1 is passed as a JNI int
			// without conversion.
			const string __id = "recipientCipher_startSignedEncryption.(JI)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetRecipientCipher_startSignedEncryption_JIHandler ()
		{
			// _JniMarshal_PPJI_V is a long then an int, returning void, which matches the
			// parameters of the callback below.
			if (cb_recipientCipher_startSignedEncryption_JI == null)
				cb_recipientCipher_startSignedEncryption_JI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJI_V) n_RecipientCipher_startSignedEncryption_JI);
			return cb_recipientCipher_startSignedEncryption_JI;
		}

		static void n_RecipientCipher_startSignedEncryption_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both values are primitives and arrive directly, so no GetObject lookup is needed for
			// them.
			__this.RecipientCipher_startSignedEncryption (p0, p1);
		}

		/// <java-name>
		/// recipientCipher_startVerifiedDecryptionWithKey
		/// </java-name>
		[Register ("recipientCipher_startVerifiedDecryptionWithKey", "(J[BLcom/galvivo/crypto/foundation/PrivateKey;[B[B)V", "GetRecipientCipher_startVerifiedDecryptionWithKey_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayBarrayBHandler")]
		public virtual unsafe void RecipientCipher_startVerifiedDecryptionWithKey (long p0, byte[] p1, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p2, byte[] p3, byte[] p4)
		{
			// This is the startDecryptionWithKey pattern with a third byte array, p4, added after
			// the other arguments.
			const string __id = "recipientCipher_startVerifiedDecryptionWithKey.(J[BLcom/galvivo/crypto/foundation/PrivateKey;[B[B)V";
			// Three Java arrays are created before the try. In the finally, each array has its own
			// copy-back-and-delete block, so a null in one skips only that block.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			IntPtr native_p4 = JNIEnv.NewArray (p4);
			try {
				// Five slots in descriptor order: long, array, key, array, array.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p3 != null) {
					JNIEnv.CopyArray (native_p3, p3);
					JNIEnv.DeleteLocalRef (native_p3);
				}
				// p4 is handled like p1 and p3: Java's bytes are copied back, then its local
				// reference is deleted.
				if (p4 != null) {
					JNIEnv.CopyArray (native_p4, p4);
					JNIEnv.DeleteLocalRef (native_p4);
				}
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
				global::System.GC.KeepAlive (p4);
			}
		}

		static Delegate GetRecipientCipher_startVerifiedDecryptionWithKey_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayBarrayBHandler ()
		{
			// _JniMarshal_PPJLLLL_V is a long followed by four references (three arrays and the
			// key).
			if (cb_recipientCipher_startVerifiedDecryptionWithKey_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayBarrayB == null)
				cb_recipientCipher_startVerifiedDecryptionWithKey_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLLLL_V) n_RecipientCipher_startVerifiedDecryptionWithKey_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayBarrayB);
			return cb_recipientCipher_startVerifiedDecryptionWithKey_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayBarrayB;
		}

		static void n_RecipientCipher_startVerifiedDecryptionWithKey_JarrayBLcom_galvivo_crypto_foundation_PrivateKey_arrayBarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p4 = (byte[]) JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.RecipientCipher_startVerifiedDecryptionWithKey (p0, p1, p2, p3, p4);
			// The copy-backs follow parameter order. Each one runs only if GetArray produced a
			// managed array for that argument.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			if (p4 != null)
				JNIEnv.CopyArray (p4, native_p4);
		}

		/// <java-name>
		/// recipientCipher_verifySignerInfo
		/// </java-name>
		[Register ("recipientCipher_verifySignerInfo", "(JLcom/galvivo/crypto/foundation/SignerInfo;Lcom/galvivo/crypto/foundation/PublicKey;)Z", "GetRecipientCipher_verifySignerInfo_JLcom_galvivo_crypto_foundation_SignerInfo_Lcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe bool RecipientCipher_verifySignerInfo (long p0, global::Com.Galvivo.Crypto.Foundation.SignerInfo p1, global::Com.Galvivo.Crypto.Foundation.IPublicKey p2)
		{
			// The descriptor ends in Z, so the Java method returns a boolean, which is read back
			// with InvokeVirtualBooleanMethod.
			const string __id = "recipientCipher_verifySignerInfo.(JLcom/galvivo/crypto/foundation/SignerInfo;Lcom/galvivo/crypto/foundation/PublicKey;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// A return inside the try still runs the finally first, so both wrappers stay
				// alive until the boolean has been received.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		static Delegate GetRecipientCipher_verifySignerInfo_JLcom_galvivo_crypto_foundation_SignerInfo_Lcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			// _JniMarshal_PPJLL_Z is a long and two references, returning a bool.
			if (cb_recipientCipher_verifySignerInfo_JLcom_galvivo_crypto_foundation_SignerInfo_Lcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_recipientCipher_verifySignerInfo_JLcom_galvivo_crypto_foundation_SignerInfo_Lcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLL_Z) n_RecipientCipher_verifySignerInfo_JLcom_galvivo_crypto_foundation_SignerInfo_Lcom_galvivo_crypto_foundation_PublicKey_);
			return cb_recipientCipher_verifySignerInfo_JLcom_galvivo_crypto_foundation_SignerInfo_Lcom_galvivo_crypto_foundation_PublicKey_;
		}

		static bool n_RecipientCipher_verifySignerInfo_JLcom_galvivo_crypto_foundation_SignerInfo_Lcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// SignerInfo is resolved as a concrete class and the key as an interface; GetObject
			// maps each handle to its managed peer.
			global::Com.Galvivo.Crypto.Foundation.SignerInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.SignerInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The result of the managed method goes straight back to JNI as the bool return of the
			// callback.
			bool __ret = __this.RecipientCipher_verifySignerInfo (p0, p1, p2);
			return __ret;
		}

		/// <java-name>
		/// round5_close
		/// </java-name>
		[Register ("round5_close", "(J)V", "GetRound5_close_JHandler")]
		public virtual unsafe void Round5_close (long p0)
		{
			// This has the same long-only shape as recipientCipher_startEncryption: p0 is the only
			// argument and nothing needs to be kept alive.
			const string __id = "round5_close.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetRound5_close_JHandler ()
		{
			if (cb_round5_close_J == null)
				cb_round5_close_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Round5_close_J);
			return cb_round5_close_J;
		}

		static void n_Round5_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Routes the Java call to the virtual Round5_close so that a managed override can
			// handle it.
			__this.Round5_close (p0);
		}

		/// <java-name>
		/// round5_exportPrivateKey
		/// </java-name>
		[Register ("round5_exportPrivateKey", "(JLcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;", "GetRound5_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPrivateKey Round5_exportPrivateKey (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1)
		{
			// The descriptor takes a long and a PrivateKey reference and returns a RawPrivateKey
			// reference.
			const string __id = "round5_exportPrivateKey.(JLcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// TransferLocalRef gives ownership of the returned local reference to the
				// RawPrivateKey wrapper. The finally keeps p1 alive until that wrapper has been
				// built.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

		static Delegate GetRound5_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			// _JniMarshal_PPJL_L is a long and one reference, returning a reference. The round5
			// export and generate callbacks that follow use the same shape.
			if (cb_round5_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_round5_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Round5_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_round5_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		static IntPtr n_Round5_exportPrivateKey_JLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java its own local reference to the returned object, separate
			// from the one the managed wrapper holds.
			return JNIEnv.ToLocalJniHandle (__this.Round5_exportPrivateKey (p0, p1));
		}

		/// <java-name>
		/// round5_exportPublicKey
		/// </java-name>
		[Register ("round5_exportPublicKey", "(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;", "GetRound5_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.RawPublicKey Round5_exportPublicKey (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1)
		{
			// This mirrors Round5_exportPrivateKey with the public types: a PublicKey goes in and
			// a RawPublicKey comes out.
			const string __id = "round5_exportPublicKey.(JLcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// As in the private export, the returned local reference is transferred to the new
				// RawPublicKey wrapper rather than deleted.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

		static Delegate GetRound5_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_round5_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_round5_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Round5_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_);
			return cb_round5_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_;
		}

		static IntPtr n_Round5_exportPublicKey_JLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The PublicKey argument is resolved to its peer, and the exported result goes back to
			// Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Round5_exportPublicKey (p0, p1));
		}

		/// <java-name>
		/// round5_generateEphemeralKey
		/// </java-name>
		[Register ("round5_generateEphemeralKey", "(JLcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetRound5_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_Handler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.IPrivateKey Round5_generateEphemeralKey (long p0, global::Com.Galvivo.Crypto.Foundation.IKey p1)
		{
			// This takes a Key reference, a broader type than the PrivateKey or PublicKey used by
			// the exports, and returns a PrivateKey reference.
			const string __id = "round5_generateEphemeralKey.(JLcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// GetObject is asked for the IPrivateKey interface, so the returned Java object is
				// wrapped as that interface type and takes ownership of the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

		static Delegate GetRound5_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_Handler ()
		{
			if (cb_round5_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_ == null)
				cb_round5_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Round5_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_);
			return cb_round5_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_;
		}

		static IntPtr n_Round5_generateEphemeralKey_JLcom_galvivo_crypto_foundation_Key_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.IKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The IKey argument is resolved to its managed peer, and the result is returned to
			// Java through ToLocalJniHandle.
			return JNIEnv.ToLocalJniHandle (__this.Round5_generateEphemeralKey (p0, p1));
		}

		/// <summary>
		/// This is the handler for round5_generateKey. It caches a callback that takes an AlgId
		/// reference after the long and returns a reference, using the same PPJL_L delegate shape.
		/// </summary>
		static Delegate GetRound5_generateKey_JLcom_galvivo_crypto_foundation_AlgId_Handler ()
		{
			if (cb_round5_generateKey_JLcom_galvivo_crypto_foundation_AlgId_ == null)
				cb_round5_generateKey_JLcom_galvivo_crypto_foundation_AlgId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Round5_generateKey_JLcom_galvivo_crypto_foundation_AlgId_);
			return cb_round5_generateKey_JLcom_galvivo_crypto_foundation_AlgId_;
		}

		static IntPtr n_Round5_generateKey_JLcom_galvivo_crypto_foundation_AlgId_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.Foundation.AlgId p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The AlgId argument is resolved to its managed peer, and the result of
			// Round5_generateKey goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Round5_generateKey (p0, p1));
		}
	}
}
