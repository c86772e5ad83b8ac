/*
 * Binds a Java authenticated-encryption interface that inherits AuthTagLen from ICipherAuthInfo.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	/// <java-name>
	/// com/galvivo/crypto/foundation/AuthEncrypt
	/// </java-name>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/AuthEncrypt", "", "Com.Galvivo.Crypto.Foundation.IAuthEncryptInvoker")]
	public interface IAuthEncrypt : ICipherAuthInfo
	{

		/// <summary>
		/// Takes two byte arrays, and a Java method returns a single value, so whatever the call
		/// produces comes back in one AuthEncryptAuthEncryptResult object rather than a byte array.
		/// </summary>
		[Register ("authEncrypt", "([B[B)Lcom/galvivo/crypto/foundation/AuthEncryptAuthEncryptResult;", "GetAuthEncrypt_arrayBarrayBHandler:Com.Galvivo.Crypto.Foundation.IAuthEncryptInvoker, BindingLibrary.Crypto.Foundation.Android")]
		AuthEncryptAuthEncryptResult AuthEncrypt (byte[] p0, byte[] p1);

		/// <summary>
		/// Computes an int from an int (descriptor (I)I), and no byte data is passed.
		/// </summary>
		[Register ("authEncryptedLen", "(I)I", "GetAuthEncryptedLen_IHandler:Com.Galvivo.Crypto.Foundation.IAuthEncryptInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int AuthEncryptedLen (int p0);

	}
}
