/*
 * Binds the Java interface com/galvivo/crypto/foundation/Alg under the C# name IAlg. Implementers
 * report an AlgId and work with IAlgInfo in both directions: ProduceAlgInfo returns one, and
 * RestoreAlgInfo accepts one and returns void, so the type produced by one call fits the other.
 */
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation
{
    [Register("com/galvivo/crypto/foundation/Alg", "", "Com.Galvivo.Crypto.Foundation.IAlgInvoker")]
    public interface IAlg : global::Android.Runtime.IJavaObject
    {
        [Register("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler:Com.Galvivo.Crypto.Foundation.IAlgInvoker, BindingLibrary.Crypto.Android")]
        AlgId AlgId ();

        [Register("produceAlgInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetProduceAlgInfoHandler:Com.Galvivo.Crypto.Foundation.IAlgInvoker, BindingLibrary.Crypto.Android")]
        IAlgInfo ProduceAlgInfo ();

        [Register("restoreAlgInfo", "(Lcom/galvivo/crypto/foundation/AlgInfo;)V", "GetRestoreAlgInfo_Lcom_galvivo_crypto_foundation_AlgInfo_Handler:Com.Galvivo.Crypto.Foundation.IAlgInvoker, BindingLibrary.Crypto.Android")]
        void RestoreAlgInfo (IAlgInfo p0);
    }
}
