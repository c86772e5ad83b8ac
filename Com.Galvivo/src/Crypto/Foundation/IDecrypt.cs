/*
 * Binds a Java one-shot decryptor. DecryptedLen predicts an output size from an input length, and
 * Decrypt turns a whole byte array into another.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Galvivo.Crypto.Foundation;

namespace Com.Galvivo.Crypto.Foundation
{
    [Register("com/galvivo/crypto/foundation/Decrypt", "", "Com.Galvivo.Crypto.Foundation.IDecryptInvoker")]
    public interface IDecrypt : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("decrypt", "([B)[B", "GetDecrypt_arrayBHandler:Com.Galvivo.Crypto.Foundation.IDecryptInvoker, BindingLibrary.Crypto.Android")]
        byte[] Decrypt(byte[] data);
        /// <summary>
        /// Takes and returns plain ints, signature (I)I. A caller can therefore size buffers from
        /// the input length alone, before it has the data.
        /// </summary>
        [Register("decryptedLen", "(I)I", "GetDecryptedLen_IHandler:Com.Galvivo.Crypto.Foundation.IDecryptInvoker, BindingLibrary.Crypto.Android")]
        int DecryptedLen(int dataLen);
    }
}
