using Android.Runtime;
using Java.Interop;
using Java.Lang;

using System;

namespace Com.Galvivo.Crypto.Foundation
{
    /// <summary>
    /// The base interfaces must match the Java interface hierarchy so a Java Cipher can be used
    /// wherever Decrypt or Encrypt is expected.
    /// </summary>
    [Android.Runtime.Register("com/galvivo/crypto/foundation/Cipher", "", "Com.Galvivo.Crypto.Foundation.ICipherInvoker")]
    public interface ICipher : ICipherInfo, IJavaObject, IDisposable, IJavaPeerable, Com.Galvivo.Crypto.Foundation.IDecrypt, Com.Galvivo.Crypto.Foundation.IEncrypt
    {
        [Register("decryptedOutLen", "(I)I", "GetDecryptedOutLen_IHandler:Com.Galvivo.Crypto.Foundation.ICipherInvoker, BindingLibrary.Crypto.Android")]
        int DecryptedOutLen(int p0);

        [Register("encryptedOutLen", "(I)I", "GetEncryptedOutLen_IHandler:Com.Galvivo.Crypto.Foundation.ICipherInvoker, BindingLibrary.Crypto.Android")]
        int EncryptedOutLen(int p0);

        /// <summary>
        /// Finish takes no input, per ()[B; any output still pending is returned here.
        /// </summary>
        [Register("finish", "()[B", "GetFinishHandler:Com.Galvivo.Crypto.Foundation.ICipherInvoker, BindingLibrary.Crypto.Android")]
        byte[] Finish();

        [Register("outLen", "(I)I", "GetOutLen_IHandler:Com.Galvivo.Crypto.Foundation.ICipherInvoker, BindingLibrary.Crypto.Android")]
        int OutLen(int p0);

        /// <summary>
        /// SetKey and SetNonce are void on the Java side, so any failure in them can only surface
        /// as a Java exception.
        /// </summary>
        [Register("setKey", "([B)V", "GetSetKey_arrayBHandler:Com.Galvivo.Crypto.Foundation.ICipherInvoker, BindingLibrary.Crypto.Android")]
        void SetKey(byte[] p0);

        [Register("setNonce", "([B)V", "GetSetNonce_arrayBHandler:Com.Galvivo.Crypto.Foundation.ICipherInvoker, BindingLibrary.Crypto.Android")]
        void SetNonce(byte[] p0);

        [Register("startDecryption", "()V", "GetStartDecryptionHandler:Com.Galvivo.Crypto.Foundation.ICipherInvoker, BindingLibrary.Crypto.Android")]
        void StartDecryption();

        [Register("startEncryption", "()V", "GetStartEncryptionHandler:Com.Galvivo.Crypto.Foundation.ICipherInvoker, BindingLibrary.Crypto.Android")]
        void StartEncryption();

        /// <summary>
        /// Update returns a new byte array for each call, per ([B)[B.
        /// </summary>
        [Register("update", "([B)[B", "GetUpdate_arrayBHandler:Com.Galvivo.Crypto.Foundation.ICipherInvoker, BindingLibrary.Crypto.Android")]
        byte[] Update(byte[] p0);

    }
}
