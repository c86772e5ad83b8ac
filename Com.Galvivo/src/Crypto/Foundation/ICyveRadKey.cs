/*
 * Binds a Java algorithm that extends IKeyAlg and adds two calls. SharedKeyLen sizes the output
 * from a key. CyveRadKey combines one public and one private key into a byte array.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Galvivo.Crypto.Foundation;

namespace Com.Galvivo.Crypto.Foundation
{
    [Register("com/galvivo/crypto/foundation/CyveRadKey", "", "Com.Galvivo.Crypto.Foundation.ICyveRadKeyInvoker")]
    public interface ICyveRadKey : IKeyAlg, IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The length comes from the key, so the buffer size can be known before CyveRadKey
        /// runs.
        /// </summary>
        [Register("sharedKeyLen", "(Lcom/galvivo/crypto/foundation/Key;)I", "GetSharedKeyLen_Lcom_galvivo_crypto_foundation_Key_Handler:Com.Galvivo.Crypto.Foundation.ICyveRadKeyInvoker, BindingLibrary.Crypto.Android")]
        int SharedKeyLen(IKey key);
        /// <summary>
        /// The public key comes first and the private key second, matching the JNI signature. The
        /// result is a Java byte array ([B), returned as byte[].
        /// </summary>
        [Register("cyveRadKey", "(Lcom/galvivo/crypto/foundation/PublicKey;Lcom/galvivo/crypto/foundation/PrivateKey;)[B", "GetCyveRadKey_Lcom_galvivo_crypto_foundation_PublicKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler:Com.Galvivo.Crypto.Foundation.ICyveRadKeyInvoker, BindingLibrary.Crypto.Android")]
        byte[] CyveRadKey(IPublicKey publicKey, IPrivateKey privateKey);
    }
}
