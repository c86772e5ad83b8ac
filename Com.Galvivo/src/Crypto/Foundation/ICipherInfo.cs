/*
 * Exposes four int size readings of a Java cipher object to .NET. Each getter is bound through its
 * Java method name and the JNI signature ()I, meaning no arguments and an int result, to a handler
 * on ICipherInfoInvoker.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Galvivo.Crypto.Foundation;

namespace Com.Galvivo.Crypto.Foundation
{
    /// <summary>
    /// Binds this interface to the Java type at this class path. Java objects that have no managed
    /// class of their own reach .NET through the named invoker type.
    /// </summary>
    [Register("com/galvivo/crypto/foundation/CipherInfo", "", "Com.Galvivo.Crypto.Foundation.ICipherInfoInvoker")]
    public interface ICipherInfo : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Returns length of cipher block in bytes
        /// </summary>
        int BlockLen
        {
            [Register("getBlockLen", "()I", "GetGetBlockLenHandler:Com.Galvivo.Crypto.Foundation.ICipherInfoInvoker, BindingLibrary.Crypto.Android")]
            get;
        }

        /// <summary>
        /// Read through its own Java call, getKeyLen. KeyBitlen below is a separate call, so this
        /// side does not derive one value from the other.
        /// </summary>
        int KeyLen
        {
            [Register("getKeyLen", "()I", "GetGetKeyLenHandler:Com.Galvivo.Crypto.Foundation.ICipherInfoInvoker, BindingLibrary.Crypto.Android")]
            get;
        }

        int KeyBitlen
        {
            [Register("getKeyBitlen", "()I", "GetGetKeyBitlenHandler:Com.Galvivo.Crypto.Foundation.ICipherInfoInvoker, BindingLibrary.Crypto.Android")]
            get;
        }

        int NonceLen
        {
            [Register("getNonceLen", "()I", "GetGetNonceLenHandler:Com.Galvivo.Crypto.Foundation.ICipherInfoInvoker, BindingLibrary.Crypto.Android")]
            get;
        }
    }
}
