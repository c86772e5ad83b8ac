/*
 * Binds a Java reader that turns serialized key bytes into RawPublicKey or RawPrivateKey objects.
 * Those raw forms are what IKeyAlg's ImportPublicKey and ImportPrivateKey accept, so deserializing
 * and then importing yields IPublicKey or IPrivateKey objects.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Galvivo.Crypto.Foundation;

namespace Com.Galvivo.Crypto.Foundation
{
    /// <summary>
    /// The connector names IKeyDeserializerInvoker, which handles Java objects exposed to .NET
    /// through this interface.
    /// </summary>
    [Register("com/galvivo/crypto/foundation/KeyDeserializer", "", "Com.Galvivo.Crypto.Foundation.IKeyDeserializerInvoker")]
    public interface IKeyDeserializer : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Deserializes a key into a raw key.
        /// </summary>
        [Register("deserializePublicKey", "([B)Lcom/galvivo/crypto/foundation/RawPublicKey;", "GetDeserializePublicKey_arrayBHandler:Com.Galvivo.Crypto.Foundation.IKeyDeserializerInvoker, BindingLibrary.Crypto.Android")]
        RawPublicKey DeserializePublicKey(byte[] data);

        /// <summary>
        /// Deserializes a key into a raw key.
        /// </summary>
        [Register("deserializePrivateKey", "([B)Lcom/galvivo/crypto/foundation/RawPrivateKey;", "GetDeserializePrivateKey_arrayBHandler:Com.Galvivo.Crypto.Foundation.IKeyDeserializerInvoker, BindingLibrary.Crypto.Android")]
        RawPrivateKey DeserializePrivateKey(byte[] data);
    }
}
