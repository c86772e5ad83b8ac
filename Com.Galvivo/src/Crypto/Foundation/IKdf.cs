/*
 * Binds a Java key derivation step that has a single call.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Galvivo.Crypto.Foundation;

namespace Com.Galvivo.Crypto.Foundation
{
    [Register("com/galvivo/crypto/foundation/Kdf", "", "Com.Galvivo.Crypto.Foundation.IKdfInvoker")]
    public interface IKdf : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Signature ([BI)[B: the input bytes plus an int keyLen, returning a byte array. keyLen is
        /// passed separately from the array's own length.
        /// </summary>
        [Register("derive", "([BI)[B", "GetDerive_arrayBIHandler:Com.Galvivo.Crypto.Foundation.IKdfInvoker, BindingLibrary.Crypto.Android")]
        byte[] Derive(byte[] key, int keyLen);
    }
}
