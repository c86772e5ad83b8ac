/*
 * Binds the Java counterpart of the deserializer: Serialize turns an IAlgInfo into a byte array,
 * and SerializedLen takes the same argument but returns an int instead of producing the array.
 */
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation
{
    [Register("com/galvivo/crypto/foundation/AlgInfoSerializer", "", "Com.Galvivo.Crypto.Foundation.IAlgInfoSerializerInvoker")]
    public interface IAlgInfoSerializer : global::Android.Runtime.IJavaObject
    {
        [Register("serialize", "(Lcom/galvivo/crypto/foundation/AlgInfo;)[B", "GetSerialize_Lcom_galvivo_crypto_foundation_AlgInfo_Handler:Com.Galvivo.Crypto.Foundation.IAlgInfoSerializerInvoker, BindingLibrary.Crypto.Android")]
        byte[] Serialize (IAlgInfo p0);

        [Register("serializedLen", "(Lcom/galvivo/crypto/foundation/AlgInfo;)I", "GetSerializedLen_Lcom_galvivo_crypto_foundation_AlgInfo_Handler:Com.Galvivo.Crypto.Foundation.IAlgInfoSerializerInvoker, BindingLibrary.Crypto.Android")]
        int SerializedLen (IAlgInfo p0);
    }
}
