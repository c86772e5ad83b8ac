/*
 * Carries RSA and RSA public key calls across JNI in both directions for the FoundationJNI peer
 * type. Each operation has two halves. A public virtual method packs its arguments and invokes the
 * Java method through its name-and-signature id. A static pair, a handler getter and an n_
 * function, lets Java calls reach a managed override. The Register attribute on each virtual
 * method ties the Java name and JNI signature to its getter; the getter caches a delegate around
 * the n_ function, which finds the managed peer and calls the virtual method. Object arguments
 * travel as raw handles kept alive with GC.KeepAlive, and byte arrays are copied both ways.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Galvivo.Crypto.Foundation {
	public partial class FoundationJNI : global::Java.Lang.Object {
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate the Android runtime binds to the Java method rsaPublicKey_algId,
		/// found through the getter name in the Register attribute on RsaPublicKey_algId. The
		/// delegate is built on first request and cached in cb_rsaPublicKey_algId_J, so later
		/// lookups get the same instance.
		/// </summary>
		static Delegate GetRsaPublicKey_algId_JHandler ()
		{
			if (cb_rsaPublicKey_algId_J == null)
				cb_rsaPublicKey_algId_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_RsaPublicKey_algId_J);
			return cb_rsaPublicKey_algId_J;
		}

		/// <summary>
		/// Entry point for calls from Java: jnienv is the JNI environment, native__this the handle
		/// of the Java object and p0 the long argument. The handle is borrowed for this call only,
		/// so it is looked up with DoNotTransfer and the wrapper does not take ownership.
		/// </summary>
		static IntPtr n_RsaPublicKey_algId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the virtual method so a managed override runs. The AlgId result
			// becomes a new local JNI handle, which is how Java receives an object return value.
			return JNIEnv.ToLocalJniHandle (__this.RsaPublicKey_algId (p0));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Same cached-delegate pattern, stored in cb_rsaPublicKey_algInfo_J, for the Java method
		/// rsaPublicKey_algInfo.
		/// </summary>
		static Delegate GetRsaPublicKey_algInfo_JHandler ()
		{
			if (cb_rsaPublicKey_algInfo_J == null)
				cb_rsaPublicKey_algInfo_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_RsaPublicKey_algInfo_J);
			return cb_rsaPublicKey_algInfo_J;
		}

		static IntPtr n_RsaPublicKey_algInfo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is typed as the IAlgInfo interface but still goes back to Java as
			// a local object handle.
			return JNIEnv.ToLocalJniHandle (__this.RsaPublicKey_algInfo (p0));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetRsaPublicKey_bitlen_JHandler ()
		{
			if (cb_rsaPublicKey_bitlen_J == null)
				cb_rsaPublicKey_bitlen_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int>) n_RsaPublicKey_bitlen_J);
			return cb_rsaPublicKey_bitlen_J;
		}

		static int n_RsaPublicKey_bitlen_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (native__this, JniHandleOwnership.DoNotTransfer);
			// Primitive results cross JNI by value, so this callback and the other int and bool
			// callbacks return directly with no handle conversion.
			return __this.RsaPublicKey_bitlen (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for rsaPublicKey_close. An Action is used instead of a Func because the
		/// signature (J)V returns nothing.
		/// </summary>
		static Delegate GetRsaPublicKey_close_JHandler ()
		{
			if (cb_rsaPublicKey_close_J == null)
				cb_rsaPublicKey_close_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_RsaPublicKey_close_J);
			return cb_rsaPublicKey_close_J;
		}

		static void n_RsaPublicKey_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.RsaPublicKey_close (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for rsaPublicKey_isValid. The Z in (J)Z maps to the bool that ends the delegate
		/// type.
		/// </summary>
		static Delegate GetRsaPublicKey_isValid_JHandler ()
		{
			if (cb_rsaPublicKey_isValid_J == null)
				cb_rsaPublicKey_isValid_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, bool>) n_RsaPublicKey_isValid_J);
			return cb_rsaPublicKey_isValid_J;
		}

		static bool n_RsaPublicKey_isValid_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RsaPublicKey_isValid (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for rsaPublicKey_keyExponent, with the same long-in, int-out shape as bitlen.
		/// </summary>
		static Delegate GetRsaPublicKey_keyExponent_JHandler ()
		{
			if (cb_rsaPublicKey_keyExponent_J == null)
				cb_rsaPublicKey_keyExponent_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int>) n_RsaPublicKey_keyExponent_J);
			return cb_rsaPublicKey_keyExponent_J;
		}

		static int n_RsaPublicKey_keyExponent_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RsaPublicKey_keyExponent (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for rsaPublicKey_len, with the same long-in, int-out shape.
		/// </summary>
		static Delegate GetRsaPublicKey_len_JHandler ()
		{
			if (cb_rsaPublicKey_len_J == null)
				cb_rsaPublicKey_len_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int>) n_RsaPublicKey_len_J);
			return cb_rsaPublicKey_len_J;
		}

		static int n_RsaPublicKey_len_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RsaPublicKey_len (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for rsaPublicKey_new. The Java method takes no parameters, so the delegate has
		/// only the environment and object handles and returns the long from ()J.
		/// </summary>
		static Delegate GetRsaPublicKey_newHandler ()
		{
			if (cb_rsaPublicKey_new == null)
				cb_rsaPublicKey_new = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_RsaPublicKey_new);
			return cb_rsaPublicKey_new;
		}

		static long n_RsaPublicKey_new (IntPtr jnienv, IntPtr native__this)
		{
			Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RsaPublicKey_new ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for rsa_canDecrypt, whose signature takes a long, a PrivateKey object and an
		/// int, hence a Func of five inputs ending in bool.
		/// </summary>
		static Delegate GetRsa_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler ()
		{
			if (cb_rsa_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I == null)
				cb_rsa_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr, int, bool>) n_Rsa_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I);
			return cb_rsa_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I;
		}

		static bool n_Rsa_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_I (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
		{
			Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (native__this, JniHandleOwnership.DoNotTransfer);
			// The key arrives as a JNI handle and is wrapped as IPrivateKey with DoNotTransfer, so
			// the caller keeps ownership of its reference.
			Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.Rsa_canDecrypt (p0, p1, p2);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Mirrors the canDecrypt handler, but the object parameter is a PublicKey and it is
		/// wrapped as IPublicKey.
		/// </summary>
		static Delegate GetRsa_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_IHandler ()
		{
			if (cb_rsa_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I == null)
				cb_rsa_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr, int, bool>) n_Rsa_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I);
			return cb_rsa_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I;
		}

		static bool n_Rsa_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_I (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
		{
			Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (native__this, JniHandleOwnership.DoNotTransfer);
			Com.Galvivo.Crypto.Foundation.IPublicKey p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.Rsa_canEncrypt (p0, p1, p2);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for rsa_canSign, whose signature has no trailing int, so the delegate takes one
		/// fewer argument than canDecrypt's.
		/// </summary>
		static Delegate GetRsa_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_Handler ()
		{
			if (cb_rsa_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_ == null)
				cb_rsa_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr, bool>) n_Rsa_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_);
			return cb_rsa_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_;
		}

		static bool n_Rsa_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (native__this, JniHandleOwnership.DoNotTransfer);
			Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.Rsa_canSign (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for rsa_canVerify, the PublicKey counterpart of canSign.
		/// </summary>
		static Delegate GetRsa_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_Handler ()
		{
			if (cb_rsa_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_ == null)
				cb_rsa_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr, bool>) n_Rsa_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_);
			return cb_rsa_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_;
		}

		static bool n_Rsa_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (native__this, JniHandleOwnership.DoNotTransfer);
			Com.Galvivo.Crypto.Foundation.IPublicKey p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.Rsa_canVerify (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for rsa_close, a void call taking one long, like rsaPublicKey_close.
		/// </summary>
		static Delegate GetRsa_close_JHandler ()
		{
			if (cb_rsa_close_J == null)
				cb_rsa_close_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_Rsa_close_J);
			return cb_rsa_close_J;
		}

		static void n_Rsa_close_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (native__this, JniHandleOwnership.DoNotTransfer);
			__this.Rsa_close (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for rsa_decrypt. Its three IntPtr slots after the long hold the key handle, the
		/// input array handle and the returned array handle.
		/// </summary>
		static Delegate GetRsa_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler ()
		{
			if (cb_rsa_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB == null)
				cb_rsa_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr, IntPtr, IntPtr>) n_Rsa_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB);
			return cb_rsa_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB;
		}

		static IntPtr n_Rsa_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (native__this, JniHandleOwnership.DoNotTransfer);
			Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The Java byte array is copied into a managed byte[], so the managed method works on
			// ordinary .NET data. Writes to this copy do not reach Java until they are copied back
			// below.
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result is converted to a new Java array before the copy-back, so the returned
			// handle exists whatever the managed method did to p2.
			var __ret = JNIEnv.NewArray (__this.Rsa_decrypt (p0, p1, p2));
			// Writes any changes the managed method made to its input back into the Java array, so
			// the Java caller sees the same bytes. The step is skipped when no managed array was
			// produced.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for rsa_decryptedLen, with the same long, PrivateKey and int inputs as
		/// canDecrypt but an int result.
		/// </summary>
		static Delegate GetRsa_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler ()
		{
			if (cb_rsa_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I == null)
				cb_rsa_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr, int, int>) n_Rsa_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I);
			return cb_rsa_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I;
		}

		static int n_Rsa_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_I (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
		{
			Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (native__this, JniHandleOwnership.DoNotTransfer);
			Com.Galvivo.Crypto.Foundation.IPrivateKey p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.Rsa_decryptedLen (p0, p1, p2);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for rsa_encrypt, the PublicKey mirror of the decrypt handler, with the same
		/// array copy-in and copy-back steps.
		/// </summary>
		static Delegate GetRsa_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayBHandler ()
		{
			if (cb_rsa_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB == null)
				cb_rsa_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr, IntPtr, IntPtr>) n_Rsa_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB);
			return cb_rsa_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB;
		}

		static IntPtr n_Rsa_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
		{
			Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (native__this, JniHandleOwnership.DoNotTransfer);
			Com.Galvivo.Crypto.Foundation.IPublicKey p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// As in the decrypt handler, the input is copied into managed memory and, when
			// present, copied back to the Java array after the call.
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.NewArray (__this.Rsa_encrypt (p0, p1, p2));
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for rsa_encryptedLen, the PublicKey counterpart of decryptedLen.
		/// </summary>
		static Delegate GetRsa_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_IHandler ()
		{
			if (cb_rsa_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I == null)
				cb_rsa_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr, int, int>) n_Rsa_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I);
			return cb_rsa_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I;
		}

		static int n_Rsa_encryptedLen_JLcom_galvivo_crypto_foundation_PublicKey_I (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, int p2)
		{
			Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.FoundationJNI> (native__this, JniHandleOwnership.DoNotTransfer);
			Com.Galvivo.Crypto.Foundation.IPublicKey p1 = global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.Rsa_encryptedLen (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java method rsaPrivateKey_new and returns its long result. The Register
		/// attribute names GetRsaPrivateKey_newHandler as the getter for calls coming from Java.
		/// </summary>
		[global::Android.Runtime.Register ("rsaPrivateKey_new", "()J", "GetRsaPrivateKey_newHandler")]
		public virtual unsafe long RsaPrivateKey_new ()
		{
			// The id string is passed inline, and the argument pointer is null because the
			// signature ()J has no parameters.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("rsaPrivateKey_new.()J", this, null);
		}

		/// <summary>
		/// Calls Java rsaPublicKey_algId with p0 and wraps the returned Java object as an AlgId.
		/// </summary>
		[global::Android.Runtime.Register ("rsaPublicKey_algId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetRsaPublicKey_algId_JHandler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.AlgId RsaPublicKey_algId (long p0)
		{
			// The id joins the Java method name and its JNI signature with a dot and must match
			// the Java declaration exactly, or the lookup fails. Here (J)L…AlgId; reads as one
			// long in and one AlgId object out.
			const string __id = "rsaPublicKey_algId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
			try {
				// The argument block is stack memory that lasts only for this call, so nothing is
				// allocated on the heap or needs freeing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it, so repeated calls do not fill the JNI local reference table.
				return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.AlgId> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Same call shape as RsaPublicKey_algId, but the returned Java object is wrapped as the
		/// IAlgInfo interface.
		/// </summary>
		[global::Android.Runtime.Register ("rsaPublicKey_algInfo", "(J)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetRsaPublicKey_algInfo_JHandler")]
		public unsafe virtual global::Com.Galvivo.Crypto.Foundation.IAlgInfo RsaPublicKey_algInfo (long p0)
		{
			const string __id = "rsaPublicKey_algInfo.(J)Lcom/galvivo/crypto/foundation/AlgInfo;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return global::Java.Lang.Object.GetObject<Com.Galvivo.Crypto.Foundation.IAlgInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Calls rsaPublicKey_bitlen and returns the int straight from the JNI call, with no
		/// wrapping step.
		/// </summary>
		[global::Android.Runtime.Register ("rsaPublicKey_bitlen", "(J)I", "GetRsaPublicKey_bitlen_JHandler")]
		public unsafe virtual int RsaPublicKey_bitlen (long p0)
		{
			const string __id = "rsaPublicKey_bitlen.(J)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Calls rsaPublicKey_close with p0. Nothing is returned, so only the void invoke is
		/// needed.
		/// </summary>
		[global::Android.Runtime.Register ("rsaPublicKey_close", "(J)V", "GetRsaPublicKey_close_JHandler")]
		public unsafe virtual void RsaPublicKey_close (long p0)
		{
			const string __id = "rsaPublicKey_close.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Calls rsaPublicKey_isValid and returns the Java boolean as a bool.
		/// </summary>
		[global::Android.Runtime.Register ("rsaPublicKey_isValid", "(J)Z", "GetRsaPublicKey_isValid_JHandler")]
		public unsafe virtual bool RsaPublicKey_isValid (long p0)
		{
			const string __id = "rsaPublicKey_isValid.(J)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Calls rsaPublicKey_keyExponent and returns the Java int unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("rsaPublicKey_keyExponent", "(J)I", "GetRsaPublicKey_keyExponent_JHandler")]
		public unsafe virtual int RsaPublicKey_keyExponent (long p0)
		{
			const string __id = "rsaPublicKey_keyExponent.(J)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Calls rsaPublicKey_len and returns the Java int unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("rsaPublicKey_len", "(J)I", "GetRsaPublicKey_len_JHandler")]
		public unsafe virtual int RsaPublicKey_len (long p0)
		{
			const string __id = "rsaPublicKey_len.(J)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Calls rsaPublicKey_new and returns its long. No arguments are packed because the
		/// signature is ()J.
		/// </summary>
		[global::Android.Runtime.Register ("rsaPublicKey_new", "()J", "GetRsaPublicKey_newHandler")]
		public unsafe virtual long RsaPublicKey_new ()
		{
			const string __id = "rsaPublicKey_new.()J";
			try {
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Calls rsa_canDecrypt with p0, a private key and an int, and returns the Java boolean.
		/// </summary>
		[global::Android.Runtime.Register ("rsa_canDecrypt", "(JLcom/galvivo/crypto/foundation/PrivateKey;I)Z", "GetRsa_canDecrypt_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler")]
		public unsafe virtual bool Rsa_canDecrypt (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1, int p2)
		{
			const string __id = "rsa_canDecrypt.(JLcom/galvivo/crypto/foundation/PrivateKey;I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				// A null key becomes IntPtr.Zero, which Java sees as null. Otherwise the interface
				// is cast to Java.Lang.Object to reach its handle, and the cast throws
				// InvalidCastException if the key is not such an object.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// Only the raw handle of p1 is in __args, so KeepAlive keeps the wrapper reachable
				// until the Java call returns. Without it the wrapper could be collected mid-call
				// and its reference released.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Same packing as Rsa_canDecrypt for rsa_canEncrypt, with a public key in the second slot.
		/// </summary>
		[global::Android.Runtime.Register ("rsa_canEncrypt", "(JLcom/galvivo/crypto/foundation/PublicKey;I)Z", "GetRsa_canEncrypt_JLcom_galvivo_crypto_foundation_PublicKey_IHandler")]
		public unsafe virtual bool Rsa_canEncrypt (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1, int p2)
		{
			const string __id = "rsa_canEncrypt.(JLcom/galvivo/crypto/foundation/PublicKey;I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Calls rsa_canSign with a long and a private key, so only two argument slots are
		/// allocated.
		/// </summary>
		[global::Android.Runtime.Register ("rsa_canSign", "(JLcom/galvivo/crypto/foundation/PrivateKey;)Z", "GetRsa_canSign_JLcom_galvivo_crypto_foundation_PrivateKey_Handler")]
		public unsafe virtual bool Rsa_canSign (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1)
		{
			const string __id = "rsa_canSign.(JLcom/galvivo/crypto/foundation/PrivateKey;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Calls rsa_canVerify with a long and a public key, in the same two-slot layout as
		/// Rsa_canSign.
		/// </summary>
		[global::Android.Runtime.Register ("rsa_canVerify", "(JLcom/galvivo/crypto/foundation/PublicKey;)Z", "GetRsa_canVerify_JLcom_galvivo_crypto_foundation_PublicKey_Handler")]
		public unsafe virtual bool Rsa_canVerify (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1)
		{
			const string __id = "rsa_canVerify.(JLcom/galvivo/crypto/foundation/PublicKey;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Calls rsa_close with p0. There are no object arguments, so nothing needs to be kept
		/// alive.
		/// </summary>
		[global::Android.Runtime.Register ("rsa_close", "(J)V", "GetRsa_close_JHandler")]
		public unsafe virtual void Rsa_close (long p0)
		{
			const string __id = "rsa_close.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Calls rsa_decrypt with p0, a private key and the input bytes, and returns the bytes Java
		/// produces as a new managed array.
		/// </summary>
		[global::Android.Runtime.Register ("rsa_decrypt", "(JLcom/galvivo/crypto/foundation/PrivateKey;[B)[B", "GetRsa_decrypt_JLcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler")]
		public unsafe virtual byte[] Rsa_decrypt (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1, byte[] p2)
		{
			const string __id = "rsa_decrypt.(JLcom/galvivo/crypto/foundation/PrivateKey;[B)[B";
			// The Java copy of p2 is made before the try, so the finally block can always copy
			// back from it and delete it, even if the call throws.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetArray copies the returned Java array into a fresh byte[]. TransferLocalRef
				// then releases the local reference that held the result.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Runs only for a non-null input. It copies any writes Java made to the input
				// array back into the caller's byte[], then deletes the local reference created by
				// NewArray.
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				GC.KeepAlive (p1);
				// p2 is kept reachable until the copy-back has finished with it.
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Calls rsa_decryptedLen with p0, a private key and an int, and returns the Java int.
		/// </summary>
		[global::Android.Runtime.Register ("rsa_decryptedLen", "(JLcom/galvivo/crypto/foundation/PrivateKey;I)I", "GetRsa_decryptedLen_JLcom_galvivo_crypto_foundation_PrivateKey_IHandler")]
		public unsafe virtual int Rsa_decryptedLen (long p0, global::Com.Galvivo.Crypto.Foundation.IPrivateKey p1, int p2)
		{
			const string __id = "rsa_decryptedLen.(JLcom/galvivo/crypto/foundation/PrivateKey;I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Calls rsa_encrypt with p0, a public key and the input bytes, following the same array
		/// life cycle as Rsa_decrypt.
		/// </summary>
		[global::Android.Runtime.Register ("rsa_encrypt", "(JLcom/galvivo/crypto/foundation/PublicKey;[B)[B", "GetRsa_encrypt_JLcom_galvivo_crypto_foundation_PublicKey_arrayBHandler")]
		public unsafe virtual byte[] Rsa_encrypt (long p0, global::Com.Galvivo.Crypto.Foundation.IPublicKey p1, byte[] p2)
		{
			const string __id = "rsa_encrypt.(JLcom/galvivo/crypto/foundation/PublicKey;[B)[B";
			// As in Rsa_decrypt, the Java array is created before the try so the finally block can
			// always clean it up.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java array is copied into a new byte[], and its local reference is
				// released through TransferLocalRef.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Mirrors Rsa_decrypt: changes Java made to the input are copied into p2, and the
				// local reference is deleted.
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

	}
}
