/*
 * Binds a Java source of bytes. Gather asks for a count of bytes, and IsStrong reads a boolean
 * flag from the source.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
    [Register("com/galvivo/crypto/foundation/EntropySource", "", "Com.Galvivo.Crypto.Foundation.IEntropySourceInvoker")]
    public interface IEntropySource : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The int argument is the requested byte count (signature (I)[B), and the returned array
        /// comes from the Java side.
        /// </summary>
        [Register("gather", "(I)[B", "GetGather_IHandler:Com.Galvivo.Crypto.Foundation.IEntropySourceInvoker, BindingLibrary.Crypto.Android")]
        byte[] Gather(int dataLen);

        bool IsStrong
        {
            [Register("isStrong", "()Z", "GetIsStrongHandler:Com.Galvivo.Crypto.Foundation.IEntropySourceInvoker, BindingLibrary.Crypto.Android")]
            get;
        }
    }
}
