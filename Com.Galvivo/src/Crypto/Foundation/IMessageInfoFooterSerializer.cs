/*
 * Binds a Java serializer for MessageInfoFooter values that supports a round trip.
 * SerializedFooterLen gives the byte size a footer will take, SerializeFooter writes the footer to
 * a byte array, and DeserializeFooter reads such an array back into a MessageInfoFooter. Each is a
 * single Java call, reached through IMessageInfoFooterSerializerInvoker in the
 * BindingLibrary.Crypto.Android assembly.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Galvivo.Crypto.Foundation;

namespace Com.Galvivo.Crypto.Foundation
{
    /// <summary>
    /// The first argument is the Java class path. The second is left empty, since only members
    /// carry a JNI signature.
    /// </summary>
    [Register("com/galvivo/crypto/foundation/MessageInfoFooterSerializer", "", "Com.Galvivo.Crypto.Foundation.IMessageInfoFooterSerializerInvoker")]
    public interface IMessageInfoFooterSerializer : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Returns the length of serialized MessageInfoFooter
        /// </summary>
        [Register("serializedFooterLen", "(Lcom/galvivo/crypto/foundation/MessageInfoFooter;)I", "GetSerializedFooterLen_Lcom_galvivo_crypto_foundation_MessageInfoFooter_Handler:Com.Galvivo.Crypto.Foundation.IMessageInfoFooterSerializerInvoker, BindingLibrary.Crypto.Android")]
        int SerializedFooterLen(MessageInfoFooter info);
        /// <summary>
        /// Serializes message info into a prefixed format.
        /// </summary>
        [Register("serializeFooter", "(Lcom/galvivo/crypto/foundation/MessageInfoFooter;)[B", "GetSerializeFooter_Lcom_galvivo_crypto_foundation_MessageInfoFooter_Handler:Com.Galvivo.Crypto.Foundation.IMessageInfoFooterSerializerInvoker, BindingLibrary.Crypto.Android")]
        byte[] SerializeFooter(MessageInfoFooter info);
        /// <summary>
        /// Deserializes raw data into a message info.
        /// </summary>
        [Register("deserializeFooter", "([B)Lcom/galvivo/crypto/foundation/MessageInfoFooter;", "GetDeserializeFooter_arrayBHandler:Com.Galvivo.Crypto.Foundation.IMessageInfoFooterSerializerInvoker, BindingLibrary.Crypto.Android")]
        MessageInfoFooter DeserializeFooter(byte[] data);
    }
}
