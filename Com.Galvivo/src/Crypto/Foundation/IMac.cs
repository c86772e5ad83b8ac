using System;
using Android.Runtime;
using Java.Interop;
using Com.Galvivo.Crypto.Foundation;

namespace Com.Galvivo.Crypto.Foundation
{
    /// <summary>
    /// The streaming calls run in order: Start with a key, then Update, then Finish. Reset lets the
    /// object be reused with the same key.
    /// </summary>
    [Register("com/galvivo/crypto/foundation/Mac", "", "Com.Galvivo.Crypto.Foundation.IMacInvoker")]
    public interface IMac : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Return size of 'mac' in bytes
        /// </summary>
        [Register("digestLen", "()I", "GetDigestLenHandler:Com.Galvivo.Crypto.Foundation.IMacInvoker, BindingLibrary.Crypto.Android")]
        int DigestLen();

        /// <summary>
        /// Start a new HMAC calculation
        /// </summary>
        [Register("start", "([B)V", "GetStart_arrayBHandler:Com.Galvivo.Crypto.Foundation.IMacInvoker, BindingLibrary.Crypto.Android")]
        void Start(byte[] key);

        /// <summary>
        /// Add to HMAC message. Can be called multiple times,
        /// </summary>
        [Register("update", "([B)V", "GetUpdate_arrayBHandler:Com.Galvivo.Crypto.Foundation.IMacInvoker, BindingLibrary.Crypto.Android")]
        void Update(byte[] data);

        /// <summary>
        /// Return final HMAC
        /// </summary>
        [Register("finish", "()[B", "GetFinishHandler:Com.Galvivo.Crypto.Foundation.IMacInvoker, BindingLibrary.Crypto.Android")]
        byte[] Finish();

        /// <summary>
        /// Prepare the implementation to be reused for a new message with the same key
        /// </summary>
        [Register("reset", "()V", "GetResetHandler:Com.Galvivo.Crypto.Foundation.IMacInvoker, BindingLibrary.Crypto.Android")]
        void Reset();

        /// <summary>
        /// Calculate MAC over given data.
        /// </summary>
        [Register("mac", "([B[B)[B", "GetMac_arrayBarrayBHandler:Com.Galvivo.Crypto.Foundation.IMacInvoker, BindingLibrary.Crypto.Android")]
        byte[] Mac(byte[] data, byte[] key);
    }
}
