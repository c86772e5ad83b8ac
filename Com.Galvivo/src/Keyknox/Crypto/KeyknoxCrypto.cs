/*
 * Managed peer for the Java class KeyknoxCrypto, which implements the Keyknox crypto protocol.
 * Either constructor creates the backing Java object, optionally passing a TelrorenCrypto instance
 * to the Java constructor. Decrypt forwards an encrypted value, a private key and a list of public
 * keys to the Java decrypt method. It returns the decrypted value that Java produces.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Com.Galvivo.Keyknox.Model;
using Com.Galvivo.Sdk.Crypto;



namespace Com.Galvivo.Keyknox.Crypto {
	[global::Android.Runtime.Register ("com/galvivo/keyknox/crypto/KeyknoxCrypto", DoNotGenerateAcw=true)]
	public sealed class KeyknoxCrypto : global::Java.Lang.Object, global::Com.Galvivo.Keyknox.Crypto.IKeyknoxCryptoProtocol {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object rather than creating a new one.
		/// </summary>
		internal KeyknoxCrypto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe KeyknoxCrypto () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when the peer is already bound to a Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __this = global::Java.Interop.JniObjectReference.Invalid;
				// Allocates the Java object, binds its handle, then finishes with the no-argument
				// Java constructor; the handle must be set before FinishCreateInstance.
				__this = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__this.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}


		[global::Android.Runtime.Register (".ctor", "(Lcom/galvivo/sdk/crypto/TelrorenCrypto;)V", "")]
		public unsafe KeyknoxCrypto (global::Com.Galvivo.Sdk.Crypto.TelrorenCrypto crypto) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null crypto reaches the Java constructor as a null reference; the same
				// argument array goes to both creation steps so the constructor receives it.
				__args [0] = new JniArgumentValue (crypto == null ? IntPtr.Zero : ((global::Java.Lang.Object) crypto).Handle);
				var __this = global::Java.Interop.JniObjectReference.Invalid;
				__this = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/sdk/crypto/TelrorenCrypto;)V", GetType (), __args);
				SetHandle (__this.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/sdk/crypto/TelrorenCrypto;)V", this, __args);
			} finally {
				// Keeps crypto reachable until the Java constructor has used its raw handle.
				global::System.GC.KeepAlive (crypto);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/keyknox/crypto/KeyknoxCrypto", typeof (KeyknoxCrypto));


		[global::Android.Runtime.Register ("decrypt", "(Lcom/galvivo/keyknox/model/EncryptedKeyknoxValue;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Ljava/util/List;)Lcom/galvivo/keyknox/model/DecryptedKeyknoxValue;", "")]
		public unsafe global::Com.Galvivo.Keyknox.Model.DecryptedKeyknoxValue Decrypt (global::Com.Galvivo.Keyknox.Model.EncryptedKeyknoxValue encryptedKeyknoxValue, global::Com.Galvivo.Sdk.Crypto.TelrorenPrivateKey privateKey, global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey> publicKeys)
		{
			// The public key list is the only argument converted into a new local reference, so it
			// alone is deleted in the finally block.
			IntPtr native_publicKeys = global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Crypto.TelrorenPublicKey>.ToLocalJniHandle (publicKeys);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (encryptedKeyknoxValue == null ? IntPtr.Zero : ((global::Java.Lang.Object) encryptedKeyknoxValue).Handle);
				__args [1] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				__args [2] = new JniArgumentValue (native_publicKeys);
				// InvokeAbstractObjectMethod calls decrypt by name and JNI signature through the
				// object's runtime class, not through a fixed class method as the serializer's
				// nonvirtual call does.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("decrypt.(Lcom/galvivo/keyknox/model/EncryptedKeyknoxValue;Lcom/galvivo/sdk/crypto/TelrorenPrivateKey;Ljava/util/List;)Lcom/galvivo/keyknox/model/DecryptedKeyknoxValue;", this, __args);
				// Ownership of the result's local reference moves to the returned wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Keyknox.Model.DecryptedKeyknoxValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_publicKeys);
				// These KeepAlive calls stop the garbage collector from finalizing the argument
				// wrappers, whose raw handles were passed to Java, before the call completes.
				global::System.GC.KeepAlive (encryptedKeyknoxValue);
				global::System.GC.KeepAlive (privateKey);
				global::System.GC.KeepAlive (publicKeys);
			}
		}

	}
}
