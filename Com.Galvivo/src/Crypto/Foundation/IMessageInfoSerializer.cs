using System;
using Android.Runtime;
using Java.Interop;
using Com.Galvivo.Crypto.Foundation;

namespace Com.Galvivo.Crypto.Foundation
{
    /// <summary>
    /// To read a message, first read PrefixLen bytes and pass them to ReadPrefix. That returns how
    /// many more bytes to read before calling Deserialize.
    /// </summary>
    [Register("com/galvivo/crypto/foundation/MessageInfoSerializer", "", "Com.Galvivo.Crypto.Foundation.IMessageInfoSerializerInvoker")]
    public interface IMessageInfoSerializer : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Returns length of prefix of serialized MessageInfo
        /// </summary>
        int PrefixLen
        {
            // The prefix has a fixed length that does not depend on the message.
            [Register("getPrefixLen", "()I", "GetGetPrefixLenHandler:Com.Galvivo.Crypto.Foundation.IMessageInfoSerializerInvoker, BindingLibrary.Crypto.Android")]
            get;
        }

        /// <summary>
        /// Returns length of serialized MessageInfo
        /// </summary>
        [Register("serializedLen", "(Lcom/galvivo/crypto/foundation/MessageInfo;)I", "GetSerializedLen_Lcom_galvivo_crypto_foundation_MessageInfo_Handler:Com.Galvivo.Crypto.Foundation.IMessageInfoSerializerInvoker, BindingLibrary.Crypto.Android")]
        int SerializedLen(MessageInfo info);
        /// <summary>
        /// Reads prefix of the message and returns length of the rest of
        /// serialized message according to the prefix.
        /// </summary>
        [Register("readPrefix", "([B)I", "GetReadPrefix_arrayBHandler:Com.Galvivo.Crypto.Foundation.IMessageInfoSerializerInvoker, BindingLibrary.Crypto.Android")]
        int ReadPrefix(byte[] prefix);
        /// <summary>
        /// Serializes message info into a prefixed format.
        /// </summary>
        [Register("serialize", "(Lcom/galvivo/crypto/foundation/MessageInfo;)[B", "GetSerialize_Lcom_galvivo_crypto_foundation_MessageInfo_Handler:Com.Galvivo.Crypto.Foundation.IMessageInfoSerializerInvoker, BindingLibrary.Crypto.Android")]
        byte[] Serialize(MessageInfo info);

        /// <summary>
        /// Deserializes raw data into a message info.
        /// </summary>
        [Register("deserialize", "([B)Lcom/galvivo/crypto/foundation/MessageInfo;", "GetDeserialize_arrayBHandler:Com.Galvivo.Crypto.Foundation.IMessageInfoSerializerInvoker, BindingLibrary.Crypto.Android")]
        MessageInfo Deserialize(byte[] data);
    }
}
