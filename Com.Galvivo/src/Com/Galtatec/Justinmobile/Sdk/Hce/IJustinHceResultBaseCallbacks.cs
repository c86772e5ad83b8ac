/*
 * Binds a Java callback interface whose success and failure methods each carry a string besides
 * their main argument. Unlike the BLE pair, it extends no other callback interface, so both
 * outcomes are declared together in one place.
 */
using System;
using Android.Runtime;
using Com.Galtatec.Justinmobile.Sdk.Exceptions;
using Com.Galtatec.Justinmobile.Sdk.Model;

namespace Com.Galtatec.Justinmobile.Sdk.Hce
{
    [Register("com/galtatec/justinmobile/sdk/hce/IJustinHceResultBaseCallbacks", "", "Com.Galtatec.Justinmobile.Sdk.Hce.IJustinHceResultBaseCallbacksInvoker")]
    public interface IJustinHceResultBaseCallbacks : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// The second JNI parameter, Ljava/lang/String;, arrives here as a C# string.
        /// </summary>
        [Register("onFailure", "(Lcom/galtatec/justinmobile/sdk/exceptions/JustinException;Ljava/lang/String;)V", "GetOnFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_Ljava_lang_String_Handler:Com.Galtatec.Justinmobile.Sdk.Hce.IJustinHceResultBaseCallbacksInvoker, BindingLibrary.Crypto.Android")]
        void OnFailure (JustinException p0, string p1);

        /// <summary>
        /// Takes the same trailing string as OnFailure, so both outcomes share one shape.
        /// </summary>
        [Register("onSuccess", "(Lcom/galtatec/justinmobile/sdk/model/Result;Ljava/lang/String;)V", "GetOnSuccess_Lcom_galtatec_justinmobile_sdk_model_Result_Ljava_lang_String_Handler:Com.Galtatec.Justinmobile.Sdk.Hce.IJustinHceResultBaseCallbacksInvoker, BindingLibrary.Crypto.Android")]
        void OnSuccess (Result p0, string p1);
    }
}
