/*
 * Binds a Java cipher that combines ICipherInfo, IDecrypt and IEncrypt with key and nonce setters,
 * a start call for each direction, a streaming Update and a closing Finish. Key and nonce arrive
 * as byte arrays, and Update maps one byte array to another. Three int-to-int helpers report
 * output sizes without seeing any data.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	/// <java-name>
	/// com/galvivo/crypto/foundation/Cipher
	/// </java-name>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/Cipher", "", "Com.Galvivo.Crypto.Foundation.ICipherInvoker")]
	public interface ICipher : ICipherInfo, IDecrypt, IEncrypt
	{

		/// <summary>
		/// DecryptedOutLen, EncryptedOutLen and OutLen share descriptor (I)I, and each turns an int
		/// length into another int without receiving data.
		/// </summary>
		[Register ("decryptedOutLen", "(I)I", "GetDecryptedOutLen_IHandler:Com.Galvivo.Crypto.Foundation.ICipherInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int DecryptedOutLen (int p0);

		[Register ("encryptedOutLen", "(I)I", "GetEncryptedOutLen_IHandler:Com.Galvivo.Crypto.Foundation.ICipherInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int EncryptedOutLen (int p0);

		/// <summary>
		/// Finish takes no input, so whatever it returns can only come from state the Java object
		/// kept from the key, the nonce and earlier Update calls.
		/// </summary>
		[Register ("finish", "()[B", "GetFinishHandler:Com.Galvivo.Crypto.Foundation.ICipherInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte[] Finish ();

		[Register ("outLen", "(I)I", "GetOutLen_IHandler:Com.Galvivo.Crypto.Foundation.ICipherInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int OutLen (int p0);

		/// <summary>
		/// SetKey and SetNonce both return nothing (descriptor ([B)V), so their only effect is on
		/// the Java object's state.
		/// </summary>
		[Register ("setKey", "([B)V", "GetSetKey_arrayBHandler:Com.Galvivo.Crypto.Foundation.ICipherInvoker, BindingLibrary.Crypto.Foundation.Android")]
		void SetKey (byte[] p0);

		[Register ("setNonce", "([B)V", "GetSetNonce_arrayBHandler:Com.Galvivo.Crypto.Foundation.ICipherInvoker, BindingLibrary.Crypto.Foundation.Android")]
		void SetNonce (byte[] p0);

		/// <summary>
		/// StartDecryption and StartEncryption take no arguments, so the only thing each call
		/// selects is the direction.
		/// </summary>
		[Register ("startDecryption", "()V", "GetStartDecryptionHandler:Com.Galvivo.Crypto.Foundation.ICipherInvoker, BindingLibrary.Crypto.Foundation.Android")]
		void StartDecryption ();

		[Register ("startEncryption", "()V", "GetStartEncryptionHandler:Com.Galvivo.Crypto.Foundation.ICipherInvoker, BindingLibrary.Crypto.Foundation.Android")]
		void StartEncryption ();

		/// <summary>
		/// Descriptor ([B)[B takes one byte array and returns one per call, so data can be fed in
		/// pieces across several calls.
		/// </summary>
		[Register ("update", "([B)[B", "GetUpdate_arrayBHandler:Com.Galvivo.Crypto.Foundation.ICipherInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte[] Update (byte[] p0);

	}
}
