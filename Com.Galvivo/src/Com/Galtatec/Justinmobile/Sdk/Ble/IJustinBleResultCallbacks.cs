/*
 * Extends the failure-only callback interface with a success method, so any implementer must
 * handle both outcomes: OnFailure is inherited and OnSuccess is declared here.
 */
using Android.Runtime;
using Com.Galtatec.Justinmobile.Sdk.Model;

namespace Com.Galtatec.Justinmobile.Sdk.Ble
{
    [global::Android.Runtime.Register("com/galtatec/justinmobile/sdk/ble/IJustinBleResultCallbacks", "", "Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultCallbacksInvoker")]
    public interface IJustinBleResultCallbacks : global::Android.Runtime.IJavaObject, global::Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultBaseCallbacks
    {
        /// <summary>
        /// The connector string names the handler on the invoker type that the runtime uses to
        /// route the Java call into this method.
        /// </summary>
        [Register("onSuccess", "(Lcom/galtatec/justinmobile/sdk/model/Result;)V", "GetOnSuccess_Lcom_galtatec_justinmobile_sdk_model_Result_Handler:Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultCallbacksInvoker, BindingLibrary.Crypto.Android")]
        void OnSuccess (Result p0);
    }
}
