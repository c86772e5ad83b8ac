/*
 * Binds a Java one-shot encryptor with two size queries and one Encrypt call over a whole byte
 * array.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Galvivo.Crypto.Foundation;

namespace Com.Galvivo.Crypto.Foundation
{
    [Register("com/galvivo/crypto/foundation/Encrypt", "", "Com.Galvivo.Crypto.Foundation.IEncryptInvoker")]
    public interface IEncrypt : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("encryptedLen", "(I)I", "GetEncryptedLen_IHandler:Com.Galvivo.Crypto.Foundation.IEncryptInvoker, BindingLibrary.Crypto.Android")]
        int EncryptedLen(int dataLen);

        [Register("preciseEncryptedLen", "(I)I", "GetPreciseEncryptedLen_IHandler:Com.Galvivo.Crypto.Foundation.IEncryptInvoker, BindingLibrary.Crypto.Android")]
        int PreciseEncryptedLen(int dataLen);

        /// <summary>
        /// Signature ([B)[B: one Java byte array goes in and one comes out, marshalled to and from
        /// byte[].
        /// </summary>
        [Register("encrypt", "([B)[B", "GetEncrypt_arrayBHandler:Com.Galvivo.Crypto.Foundation.IEncryptInvoker, BindingLibrary.Crypto.Android")]
        byte[] Encrypt(byte[] data);
    }
}
