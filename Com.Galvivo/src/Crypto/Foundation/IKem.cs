/*
 * Binds a Java encapsulation interface. One side calls KemEncapsulate with a public key and gets
 * back a KemKemEncapsulateResult object. The other side passes the encapsulated bytes and a
 * private key to KemDecapsulate and gets bytes back. The two length queries give sizes from the
 * keys before either call is made.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Galvivo.Crypto.Foundation;

namespace Com.Galvivo.Crypto.Foundation
{
    [Register("com/galvivo/crypto/foundation/Kem", "", "Com.Galvivo.Crypto.Foundation.IKemInvoker")]
    public interface IKem : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Takes the base Key type rather than a public or a private key.
        /// </summary>
        [Register("kemSharedKeyLen", "(Lcom/galvivo/crypto/foundation/Key;)I", "GetKemSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_Handler:Com.Galvivo.Crypto.Foundation.IKemInvoker, BindingLibrary.Crypto.Android")]
        int KemSharedKeyLen(IKey key);

        [Register("kemEncapsulatedKeyLen", "(Lcom/galvivo/crypto/foundation/PublicKey;)I", "GetKemEncapsulatedKeyLen_Lcom_galvivo_crypto_foundation_PublicKey_Handler:Com.Galvivo.Crypto.Foundation.IKemInvoker, BindingLibrary.Crypto.Android")]
        int KemEncapsulatedKeyLen(IPublicKey publicKey);

        /// <summary>
        /// Returns a single Java result object of type KemKemEncapsulateResult instead of a byte
        /// array.
        /// </summary>
        [Register("kemEncapsulate", "(Lcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/KemKemEncapsulateResult;", "GetKemEncapsulate_Lcom_galvivo_crypto_foundation_PublicKey_Handler:Com.Galvivo.Crypto.Foundation.IKemInvoker, BindingLibrary.Crypto.Android")]
        KemKemEncapsulateResult KemEncapsulate(IPublicKey publicKey);

        /// <summary>
        /// The encapsulated bytes come first and the private key second, per the JNI signature, and
        /// the result is a byte array.
        /// </summary>
        [Register("kemDecapsulate", "([BLcom/galvivo/crypto/foundation/PrivateKey;)[B", "GetKemDecapsulate_arrayBLcom_galvivo_crypto_foundation_PrivateKey_Handler:Com.Galvivo.Crypto.Foundation.IKemInvoker, BindingLibrary.Crypto.Android")]
        byte[] KemDecapsulate(byte[] encapsulatedKey, IPrivateKey privateKey);
    }
}
