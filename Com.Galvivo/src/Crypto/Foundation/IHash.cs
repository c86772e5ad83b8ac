/*
 * Binds a Java hash with two ways in. One is the streaming Start, Update and Finish sequence; the
 * other is the one-shot Hash call that takes all the data at once. Finish takes no data, so the
 * digest it returns can only come from what earlier Update calls fed into the Java object.
 * BlockLen and DigestLen are int getters read from that same object.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Galvivo.Crypto.Foundation;

namespace Com.Galvivo.Crypto.Foundation
{
    [Register("com/galvivo/crypto/foundation/Hash", "", "Com.Galvivo.Crypto.Foundation.IHashInvoker")]
    public interface IHash : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Size of hash block in bytes
        /// </summary>
        int BlockLen
        {
            [Register("getBlockLen", "()I", "GetGetBlockLenHandler:Com.Galvivo.Crypto.Foundation.IHashInvoker, BindingLibrary.Crypto.Android")]
            get;
        }

        /// <summary>
        /// Size of digest in bytes
        /// </summary>
        int DigestLen
        {
            [Register("getDigestLen", "()I", "GetGetDigestLenHandler:Com.Galvivo.Crypto.Foundation.IHashInvoker, BindingLibrary.Crypto.Android")]
            get;
        }

        [Register("start", "()V", "GetStartHandler:Com.Galvivo.Crypto.Foundation.IHashInvoker, BindingLibrary.Crypto.Android")]
        void Start();

        /// <summary>
        /// Returns nothing, so the data only changes state held by the Java object until Finish is
        /// called.
        /// </summary>
        [Register("update", "([B)V", "GetUpdate_arrayBHandler:Com.Galvivo.Crypto.Foundation.IHashInvoker, BindingLibrary.Crypto.Android")]
        void Update(byte[] data);

        [Register("finish", "()[B", "GetFinishHandler:Com.Galvivo.Crypto.Foundation.IHashInvoker, BindingLibrary.Crypto.Android")]
        byte[] Finish();

        /// <summary>
        /// Takes the whole message in one array. No Start or Finish call is made from this side.
        /// </summary>
        [Register("hash", "([B)[B", "GetHash_arrayBHandler:Com.Galvivo.Crypto.Foundation.IHashInvoker, BindingLibrary.Crypto.Android")]
        byte[] Hash(byte[] data);
    }
}
