using System;
using Android.Runtime;
using Java.Interop;
using Com.Galvivo.Crypto.Foundation;

namespace Com.Galvivo.Crypto.Foundation
{
    /// <summary>
    /// The counterpart of IKeyDeserializer. Each Len method gives the size the matching Serialize
    /// method will output.
    /// </summary>
    [Register("com/galvivo/crypto/foundation/KeySerializer", "", "Com.Galvivo.Crypto.Foundation.IKeySerializerInvoker")]
    public interface IKeySerializer : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Returns length of serialized representation of a key in bytes
        /// </summary>
        [Register("serializedPublicKeyLen", "(Lcom/galvivo/crypto/foundation/RawPublicKey;)I", "GetSerializedPublicKeyLen_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler:Com.Galvivo.Crypto.Foundation.IKeySerializerInvoker, BindingLibrary.Crypto.Android")]
        int SerializedPublicKeyLen(RawPublicKey rawKey);
        /// <summary>
        /// Returns length of serialized representation of a key in bytes
        /// </summary>
        [Register("serializedPrivateKeyLen", "(Lcom/galvivo/crypto/foundation/RawPrivateKey;)I", "GetSerializedPrivateKeyLen_Lcom_galvivo_crypto_foundation_RawPrivateKey_Handler:Com.Galvivo.Crypto.Foundation.IKeySerializerInvoker, BindingLibrary.Crypto.Android")]
        int SerializedPrivateKeyLen(RawPrivateKey rawKey);

        /// <summary>
        /// Serializes a key into a prefixed format.
        /// </summary>
        [Register("serializePublicKey", "(Lcom/galvivo/crypto/foundation/RawPublicKey;)[B", "GetSerializePublicKey_Lcom_galvivo_crypto_foundation_RawPublicKey_Handler:Com.Galvivo.Crypto.Foundation.IKeySerializerInvoker, BindingLibrary.Crypto.Android")]
        byte[] SerializePublicKey(RawPublicKey rawKey);

        /// <summary>
        /// Serializes a key into a prefixed format.
        /// </summary>
        [Register("serializePrivateKey", "(Lcom/galvivo/crypto/foundation/RawPrivateKey;)[B", "GetSerializePrivateKey_Lcom_galvivo_crypto_foundation_RawPrivateKey_Handler:Com.Galvivo.Crypto.Foundation.IKeySerializerInvoker, BindingLibrary.Crypto.Android")]
        byte[] SerializePrivateKey(RawPrivateKey rawKey);
    }
}
