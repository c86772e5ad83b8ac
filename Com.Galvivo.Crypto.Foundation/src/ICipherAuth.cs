/*
 * Binds a Java cipher that adds authentication on top of ICipher, IAuthEncrypt and IAuthDecrypt.
 * ICipherAuthInfo and ICipherInfo are listed directly as well as through the other bases, and C#
 * merges such repeated base interfaces, so there is one AuthTagLen and no duplicate members.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {
	/// <java-name>
	/// com/galvivo/crypto/foundation/CipherAuth
	/// </java-name>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/CipherAuth", "", "Com.Galvivo.Crypto.Foundation.ICipherAuthInvoker")]
	public interface ICipherAuth : IAuthDecrypt, ICipherAuthInfo, IAuthEncrypt, ICipher, ICipherInfo, IDecrypt, IEncrypt
	{

		/// <summary>
		/// Unlike Finish, this call takes a byte array argument, and it also returns a byte array.
		/// </summary>
		[Register ("finishAuthDecryption", "([B)[B", "GetFinishAuthDecryption_arrayBHandler:Com.Galvivo.Crypto.Foundation.ICipherAuthInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte[] FinishAuthDecryption (byte[] p0);

		/// <summary>
		/// Takes no argument and returns a CipherAuthFinishAuthEncryptionResult object instead of a
		/// byte array.
		/// </summary>
		[Register ("finishAuthEncryption", "()Lcom/galvivo/crypto/foundation/CipherAuthFinishAuthEncryptionResult;", "GetFinishAuthEncryptionHandler:Com.Galvivo.Crypto.Foundation.ICipherAuthInvoker, BindingLibrary.Crypto.Foundation.Android")]
		CipherAuthFinishAuthEncryptionResult FinishAuthEncryption ();

		/// <summary>
		/// Supplies extra data as a byte array and returns nothing.
		/// </summary>
		[Register ("setAuthData", "([B)V", "GetSetAuthData_arrayBHandler:Com.Galvivo.Crypto.Foundation.ICipherAuthInvoker, BindingLibrary.Crypto.Foundation.Android")]
		void SetAuthData (byte[] p0);

	}
}
