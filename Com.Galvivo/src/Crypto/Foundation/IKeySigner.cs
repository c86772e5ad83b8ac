/*
 * Binds a Java signer that extends IKeyAlg. Signing takes a private key and verifying takes a
 * public key, and each has a capability check. Both SignHash and VerifyHash take an AlgId argument
 * named hashId together with the data bytes, so the caller picks that id on each call.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Galvivo.Crypto.Foundation;

namespace Com.Galvivo.Crypto.Foundation
{
    [Register("com/galvivo/crypto/foundation/KeySigner", "", "Com.Galvivo.Crypto.Foundation.IKeySignerInvoker")]
    public interface IKeySigner : IKeyAlg, IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Sizes the signature from the private key alone, before any data is signed.
        /// </summary>
        [Register("signatureLen", "(Lcom/galvivo/crypto/foundation/PrivateKey;)I", "GetSignatureLen_Lcom_galvivo_crypto_foundation_PrivateKey_Handler:Com.Galvivo.Crypto.Foundation.IKeySignerInvoker, BindingLibrary.Crypto.Android")]
        int SignatureLen(IPrivateKey privateKey);
        [Register("canSign", "(Lcom/galvivo/crypto/foundation/PrivateKey;)Z", "GetCanSign_Lcom_galvivo_crypto_foundation_PrivateKey_Handler:Com.Galvivo.Crypto.Foundation.IKeySignerInvoker, BindingLibrary.Crypto.Android")]
        bool CanSign(IPrivateKey privateKey);
        [Register("canVerify", "(Lcom/galvivo/crypto/foundation/PublicKey;)Z", "GetCanVerify_Lcom_galvivo_crypto_foundation_PublicKey_Handler:Com.Galvivo.Crypto.Foundation.IKeySignerInvoker, BindingLibrary.Crypto.Android")]
        bool CanVerify(IPublicKey publicKey);
        /// <summary>
        /// The arguments follow the JNI signature: private key, hashId, then the data bytes. The
        /// result is returned as a byte array.
        /// </summary>
        [Register("signHash", "(Lcom/galvivo/crypto/foundation/PrivateKey;Lcom/galvivo/crypto/foundation/AlgId;[B)[B", "GetSignHash_Lcom_galvivo_crypto_foundation_PrivateKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBHandler:Com.Galvivo.Crypto.Foundation.IKeySignerInvoker, BindingLibrary.Crypto.Android")]
        byte[] SignHash(IPrivateKey privateKey, AlgId hashId, byte[] data);
        /// <summary>
        /// The signature comes before the data in the argument list. Both are byte arrays, so
        /// swapping them still compiles but passes the wrong bytes. Returns a Java boolean.
        /// </summary>
        [Register("verifyHash", "(Lcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/AlgId;[B[B)Z", "GetVerifyHash_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_AlgId_arrayBarrayBHandler:Com.Galvivo.Crypto.Foundation.IKeySignerInvoker, BindingLibrary.Crypto.Android")]
        bool VerifyHash(IPublicKey publicKey, AlgId hashId, byte[] sign, byte[] data);
    }
}
