/*
 * Exposes a Java callback interface to C# through the Xamarin.Android binding, so a managed object
 * handed to Java code can receive its failure report.
 */
using Android.Runtime;
using Com.Galtatec.Justinmobile.Sdk.Exceptions;

namespace Com.Galtatec.Justinmobile.Sdk.Ble
{
    [Register("com/galtatec/justinmobile/sdk/ble/IJustinBleResultBaseCallbacks", "", "Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultBaseCallbacksInvoker")]
    public interface IJustinBleResultBaseCallbacks : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// The JNI signature takes one JustinException and returns void (V).
        /// </summary>
        [Register("onFailure", "(Lcom/galtatec/justinmobile/sdk/exceptions/JustinException;)V", "GetOnFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_Handler:Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultBaseCallbacksInvoker, BindingLibrary.Crypto.Android")]
        void OnFailure (JustinException p0);
    }
}
