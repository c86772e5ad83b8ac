/*
 * Binds the Java AlgInfo interface, whose only member returns the same AlgId type that IAlg
 * exposes.
 */
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation
{
    [Register("com/galvivo/crypto/foundation/AlgInfo", "", "Com.Galvivo.Crypto.Foundation.IAlgInfoInvoker")]
    public interface IAlgInfo : global::Android.Runtime.IJavaObject
    {
        [Register("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler:Com.Galvivo.Crypto.Foundation.IAlgInfoInvoker, BindingLibrary.Crypto.Android")]
        AlgId AlgId ();
    }
}
