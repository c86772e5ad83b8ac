/*
 * Declares the managed view of a Java key storage interface, with one Register attribute per
 * member. Each attribute ties the member to a Java method name, its JNI signature and a connector
 * handler in the invoker class, so calls on a bound object reach Java by that name and signature.
 */
namespace Com.Galvivo.Sdk.Storage
{
    /// <summary>
    /// Binds the Java type com/galvivo/sdk/storage/KeyStorage; the third argument names the
    /// invoker class used to wrap Java objects that implement it, so renaming that class breaks the
    /// binding.
    /// </summary>
    [global::Android.Runtime.Register("com/galvivo/sdk/storage/KeyStorage", "", "Com.Galvivo.Sdk.Storage.IKeyStorageInvoker")]
    public interface IKeyStorage : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// The JNI signature takes a Java String and byte array and returns a KeyEntry. The text
        /// after the colon names the handler method, its invoker class and the assembly, so all
        /// three must match for the binding to resolve.
        /// </summary>
        [global::Android.Runtime.Register("createEntry", "(Ljava/lang/String;[B)Lcom/galvivo/sdk/storage/KeyEntry;", "GetCreateEntry_Ljava_lang_String_arrayBHandler:Com.Galvivo.Sdk.Storage.IKeyStorageInvoker, BindingLibrary.Crypto.Android")]
        Com.Galvivo.Sdk.Storage.IKeyEntry CreateEntry(string p0, byte[] p1);

        [global::Android.Runtime.Register("delete", "(Ljava/lang/String;)V", "GetDelete_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Storage.IKeyStorageInvoker, BindingLibrary.Crypto.Android")]
        void Delete(string p0);

        /// <summary>
        /// Z in the signature is a Java boolean, marshalled to bool.
        /// </summary>
        [global::Android.Runtime.Register("exists", "(Ljava/lang/String;)Z", "GetExists_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Storage.IKeyStorageInvoker, BindingLibrary.Crypto.Android")]
        bool Exists(string p0);

        [global::Android.Runtime.Register("load", "(Ljava/lang/String;)Lcom/galvivo/sdk/storage/KeyEntry;", "GetLoad_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Storage.IKeyStorageInvoker, BindingLibrary.Crypto.Android")]
        Com.Galvivo.Sdk.Storage.IKeyEntry Load(string p0);

        /// <summary>
        /// The Java method returns a java.util.Set, exposed here only as an ICollection of strings.
        /// </summary>
        [global::Android.Runtime.Register("names", "()Ljava/util/Set;", "GetNamesHandler:Com.Galvivo.Sdk.Storage.IKeyStorageInvoker, BindingLibrary.Crypto.Android")]
        System.Collections.Generic.ICollection<string> Names();

        /// <summary>
        /// V marks a void Java return; Store and Update share this signature and differ only by
        /// Java method name and handler.
        /// </summary>
        [global::Android.Runtime.Register("store", "(Lcom/galvivo/sdk/storage/KeyEntry;)V", "GetStore_Lcom_galvivo_sdk_storage_KeyEntry_Handler:Com.Galvivo.Sdk.Storage.IKeyStorageInvoker, BindingLibrary.Crypto.Android")]
        void Store(Com.Galvivo.Sdk.Storage.IKeyEntry p0);

        [global::Android.Runtime.Register("update", "(Lcom/galvivo/sdk/storage/KeyEntry;)V", "GetUpdate_Lcom_galvivo_sdk_storage_KeyEntry_Handler:Com.Galvivo.Sdk.Storage.IKeyStorageInvoker, BindingLibrary.Crypto.Android")]
        void Update(Com.Galvivo.Sdk.Storage.IKeyEntry p0);
    }
}
