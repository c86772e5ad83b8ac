using System;
using Android.Runtime;
using Java.Interop;
using Com.Galvivo.Crypto.Foundation;

namespace Com.Galvivo.Crypto.Foundation
{
    /// <summary>
    /// The shared base for ICyveRadKey, IKeyCipher and IKeySigner.
    /// </summary>
    [Register("com/galvivo/crypto/foundation/KeyAlg", "", "Com.Galvivo.Crypto.Foundation.IKeyAlgInvoker")]
    public interface IKeyAlg : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Generate ephemeral private key of the same type.
        /// </summary>
        [Register("generateEphemeralKey", "(Lcom/galvivo/crypto/foundation/Key;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetGenerateEphemeralKey_Lcom_galvivo_crypto_foundation_Key_Handler:Com.Galvivo.Crypto.Foundation.IKeyAlgInvoker, BindingLibrary.Crypto.Android")]
        IPrivateKey GenerateEphemeralKey(IKey key);

        /// <summary>
        /// Import public key from the raw binary format.
        /// </summary>
        [Register("importPublicKey", "(Lcom/galvivo/crypto/foundation/RawPublicKey;)Lcom/galvivo/crypto/foundation/PublicKey;", "GetImportPublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler:Com.Galvivo.Crypto.Foundation.IKeyAlgInvoker, BindingLibrary.Crypto.Android")]
        IPublicKey ImportPublicKey(RawPublicKey rawKey);

        /// <summary>
        /// Export public key to the raw binary format.
        /// </summary>
        [Register("exportPublicKey", "(Lcom/galvivo/crypto/foundation/PublicKey;)Lcom/galvivo/crypto/foundation/RawPublicKey;", "GetExportPublicKey_Lcom_galvivo_crypto_foundation_PublicKey_Handler:Com.Galvivo.Crypto.Foundation.IKeyAlgInvoker, BindingLibrary.Crypto.Android")]
        RawPublicKey ExportPublicKey(IPublicKey publicKey);

        /// <summary>
        /// Import private key from the raw binary format.
        /// </summary>
        [Register("importPrivateKey", "(Lcom/galvivo/crypto/foundation/RawPrivateKey;)Lcom/galvivo/crypto/foundation/PrivateKey;", "GetImportPrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Handler:Com.Galvivo.Crypto.Foundation.IKeyAlgInvoker, BindingLibrary.Crypto.Android")]
        IPrivateKey ImportPrivateKey(RawPrivateKey rawKey);

        /// <summary>
        /// Export private key to the raw binary format.
        /// </summary>
        [Register("exportPrivateKey", "(Lcom/galvivo/crypto/foundation/PrivateKey;)Lcom/galvivo/crypto/foundation/RawPrivateKey;", "GetExportPrivateKey_Lcom_galvivo_crypto_foundation_PrivateKey_Handler:Com.Galvivo.Crypto.Foundation.IKeyAlgInvoker, BindingLibrary.Crypto.Android")]
        RawPrivateKey ExportPrivateKey(IPrivateKey privateKey);

        /// <summary>
        /// Says if public key import is supported
        /// </summary>
        bool CanImportPublicKey
        {
            // Check the matching Can* flag before calling an import or export method. The flags
            // say whether each operation is supported.
            [Register("getCanImportPublicKey", "()Z", "GetGetCanImportPublicKeyHandler:Com.Galvivo.Crypto.Foundation.IKeyAlgInvoker, BindingLibrary.Crypto.Android")]
            get;
        }

        /// <summary>
        /// Says if public key export is supported
        /// </summary>
        bool CanExportPublicKey
        {
            // Governs ExportPublicKey.
            [Register("getCanExportPublicKey", "()Z", "GetGetCanExportPublicKeyHandler:Com.Galvivo.Crypto.Foundation.IKeyAlgInvoker, BindingLibrary.Crypto.Android")]
            get;
        }

        /// <summary>
        /// Says if private key import is supported
        /// </summary>
        bool CanImportPrivateKey
        {
            // Governs ImportPrivateKey.
            [Register("getCanImportPrivateKey", "()Z", "GetGetCanImportPrivateKeyHandler:Com.Galvivo.Crypto.Foundation.IKeyAlgInvoker, BindingLibrary.Crypto.Android")]
            get;
        }

        /// <summary>
        /// Says if private key export is supported
        /// </summary>
        bool CanExportPrivateKey
        {
            // Governs ExportPrivateKey.
            [Register("getCanExportPrivateKey", "()Z", "GetGetCanExportPrivateKeyHandler:Com.Galvivo.Crypto.Foundation.IKeyAlgInvoker, BindingLibrary.Crypto.Android")]
            get;
        }
    }
}
