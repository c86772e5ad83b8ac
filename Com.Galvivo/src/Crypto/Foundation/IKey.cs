/*
 * Binds a Java key object so .NET code can ask which algorithm it belongs to, its size in bits and
 * in bytes, and whether it is valid. Bitlen and Len are separate Java calls, and this side does
 * not derive one from the other. IKem, ICyveRadKey and IKeyAlg take IKey as an argument.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Galvivo.Crypto.Foundation;

namespace Com.Galvivo.Crypto.Foundation
{
    [Register("com/galvivo/crypto/foundation/Key", "", "Com.Galvivo.Crypto.Foundation.IKeyInvoker")]
    public interface IKey : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Returns the AlgId Java type directly, while AlgInfo below returns an interface. The two
        /// are separate Java calls.
        /// </summary>
        [Register("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler:Com.Galvivo.Crypto.Foundation.IKeyInvoker, BindingLibrary.Crypto.Android")]
        AlgId AlgId();

        /// <summary>
        /// Return algorithm information.
        /// </summary>
        [Register("algInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetAlgInfoHandler:Com.Galvivo.Crypto.Foundation.IKeyInvoker, BindingLibrary.Crypto.Android")]
        IAlgInfo AlgInfo();

        /// <summary>
        /// Return key length in bits.
        /// </summary>
        [Register("bitlen", "()I", "GetBitlenHandler:Com.Galvivo.Crypto.Foundation.IKeyInvoker, BindingLibrary.Crypto.Android")]
        int Bitlen();

        /// <summary>
        /// Return key length in bytes.
        /// </summary>
        [Register("len", "()I", "GetLenHandler:Com.Galvivo.Crypto.Foundation.IKeyInvoker, BindingLibrary.Crypto.Android")]
        int Len();

        /// <summary>
        /// Return true if key is initialized
        /// </summary>
        bool IsValid
        {
            // Read as a property but bound to the Java method isValid, whose signature ()Z gives a
            // boolean result.
            [Register("isValid", "()Z", "GetIsValidHandler:Com.Galvivo.Crypto.Foundation.IKeyInvoker, BindingLibrary.Crypto.Android")]
            get;
        }
    }
}
