/*
 * Binds a Java public-key cipher that extends IKeyAlg. Every encryption call takes a public key
 * and every decryption call takes a private key. Each side has a check (CanEncrypt, CanDecrypt)
 * and a size query that take the same key and an int data length, so a caller can test and size
 * before passing any bytes.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Galvivo.Crypto.Foundation;

namespace Com.Galvivo.Crypto.Foundation
{
    [Register("com/galvivo/crypto/foundation/KeyCipher", "", "Com.Galvivo.Crypto.Foundation.IKeyCipherInvoker")]
    public interface IKeyCipher : IKeyAlg, IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The result depends on the public key as well as on dataLen, unlike
        /// IEncrypt.EncryptedLen, which takes the length alone.
        /// </summary>
        [Register("encryptedLen", "(Lcom/galvivo/crypto/foundation/PublicKey;I)I", "GetEncryptedLen_Lcom_galvivo_crypto_foundation_PublicKey_IHandler:Com.Galvivo.Crypto.Foundation.IKeyCipherInvoker, BindingLibrary.Crypto.Android")]
        int EncryptedLen(IPublicKey publicKey, int dataLen);
        /// <summary>
        /// Signature (LPrivateKey;I)Z: returns a boolean computed from the key and the length
        /// alone, before any data is passed.
        /// </summary>
        [Register("canDecrypt", "(Lcom/galvivo/crypto/foundation/PrivateKey;I)Z", "GetCanDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler:Com.Galvivo.Crypto.Foundation.IKeyCipherInvoker, BindingLibrary.Crypto.Android")]
        bool CanDecrypt(IPrivateKey privateKey, int dataLen);
        [Register("decryptedLen", "(Lcom/galvivo/crypto/foundation/PrivateKey;I)I", "GetDecryptedLen_Lcom_galvivo_crypto_foundation_PrivateKey_IHandler:Com.Galvivo.Crypto.Foundation.IKeyCipherInvoker, BindingLibrary.Crypto.Android")]
        int DecryptedLen(IPrivateKey privateKey, int dataLen);
        [Register("canEncrypt", "(Lcom/galvivo/crypto/foundation/PublicKey;I)Z", "GetCanEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_IHandler:Com.Galvivo.Crypto.Foundation.IKeyCipherInvoker, BindingLibrary.Crypto.Android")]
        bool CanEncrypt(IPublicKey publicKey, int dataLen);
        /// <summary>
        /// The data goes in as one whole array. Pair this with EncryptedLen, using the same key, to
        /// learn the output size.
        /// </summary>
        [Register("encrypt", "(Lcom/galvivo/crypto/foundation/PublicKey;[B)[B", "GetEncrypt_Lcom_galvivo_crypto_foundation_PublicKey_arrayBHandler:Com.Galvivo.Crypto.Foundation.IKeyCipherInvoker, BindingLibrary.Crypto.Android")]
        byte[] Encrypt(IPublicKey publicKey, byte[] data);
        /// <summary>
        /// Counterpart of Encrypt, taking a private key and the encrypted bytes and returning a
        /// byte array.
        /// </summary>
        [Register("decrypt", "(Lcom/galvivo/crypto/foundation/PrivateKey;[B)[B", "GetDecrypt_Lcom_galvivo_crypto_foundation_PrivateKey_arrayBHandler:Com.Galvivo.Crypto.Foundation.IKeyCipherInvoker, BindingLibrary.Crypto.Android")]
        byte[] Decrypt(IPrivateKey privateKey, byte[] data);
    }
}
