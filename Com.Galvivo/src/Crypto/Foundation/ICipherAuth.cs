using Android.Runtime;
using Java.Interop;
using Java.Lang;

using System;

namespace Com.Galvivo.Crypto.Foundation
{
    /// <summary>
    /// The base list repeats the whole Java hierarchy, so one object can be used as either the auth
    /// cipher or the plain cipher.
    /// </summary>
    [Android.Runtime.Register("com/galvivo/crypto/foundation/CipherAuth", "", "Com.Galvivo.Crypto.Foundation.ICipherAuthInvoker")]
    public interface ICipherAuth : IAuthDecrypt, ICipherAuthInfo, IJavaObject, IDisposable, IJavaPeerable, Com.Galvivo.Crypto.Foundation.IAuthEncrypt, Com.Galvivo.Crypto.Foundation.ICipher, ICipherInfo, IDecrypt, IEncrypt
    {
        /// <summary>
        /// Takes one byte array, per ([B)[B; this is the only auth-decryption step here that takes
        /// input at finish.
        /// </summary>
        [Register("finishAuthDecryption", "([B)[B", "GetFinishAuthDecryption_arrayBHandler:Com.Galvivo.Crypto.Foundation.ICipherAuthInvoker, BindingLibrary.Crypto.Android")]
        byte[] FinishAuthDecryption(byte[] p0);

        /// <summary>
        /// Returns a Java result object instead of a byte array, so
        /// CipherAuthFinishAuthEncryptionResult must stay bound for marshalling.
        /// </summary>
        [Register("finishAuthEncryption", "()Lcom/galvivo/crypto/foundation/CipherAuthFinishAuthEncryptionResult;", "GetFinishAuthEncryptionHandler:Com.Galvivo.Crypto.Foundation.ICipherAuthInvoker, BindingLibrary.Crypto.Android")]
        CipherAuthFinishAuthEncryptionResult FinishAuthEncryption();

        /// <summary>
        /// Void Java setter taking one byte array.
        /// </summary>
        [Register("setAuthData", "([B)V", "GetSetAuthData_arrayBHandler:Com.Galvivo.Crypto.Foundation.ICipherAuthInvoker, BindingLibrary.Crypto.Android")]
        void SetAuthData(byte[] p0);

    }
}
