/*
 * Binds a Java authenticated-decryption interface that inherits AuthTagLen from ICipherAuthInfo
 * and adds a length helper next to the decrypt call.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	/// <java-name>
	/// com/galvivo/crypto/foundation/AuthDecrypt
	/// </java-name>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/AuthDecrypt", "", "Com.Galvivo.Crypto.Foundation.IAuthDecryptInvoker")]
	public interface IAuthDecrypt : ICipherAuthInfo
	{

		/// <summary>
		/// Descriptor ([B[B[B)[B takes three Java byte arrays and returns one, and the arguments
		/// carry no names, only their order.
		/// </summary>
		[Register ("authDecrypt", "([B[B[B)[B", "GetAuthDecrypt_arrayBarrayBarrayBHandler:Com.Galvivo.Crypto.Foundation.IAuthDecryptInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte[] AuthDecrypt (byte[] p0, byte[] p1, byte[] p2);

		/// <summary>
		/// Maps one int to another (descriptor (I)I) without receiving any data.
		/// </summary>
		[Register ("authDecryptedLen", "(I)I", "GetAuthDecryptedLen_IHandler:Com.Galvivo.Crypto.Foundation.IAuthDecryptInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int AuthDecryptedLen (int p0);

	}
}
