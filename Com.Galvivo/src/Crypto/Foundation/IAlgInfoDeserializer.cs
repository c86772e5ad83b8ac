/*
 * Binds a Java interface that turns a byte array into an IAlgInfo; the JNI descriptor [B marks a
 * Java byte[], which maps to a C# byte array.
 */
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation
{
    [Register("com/galvivo/crypto/foundation/AlgInfoDeserializer", "", "Com.Galvivo.Crypto.Foundation.IAlgInfoDeserializerInvoker")]
    public interface IAlgInfoDeserializer : global::Android.Runtime.IJavaObject
    {
        [Register("deserialize", "([B)Lcom/galvivo/crypto/foundation/AlgInfo;", "GetDeserialize_arrayBHandler:Com.Galvivo.Crypto.Foundation.IAlgInfoDeserializerInvoker, BindingLibrary.Crypto.Android")]
        IAlgInfo Deserialize (byte[] p0);
    }
}
