/*
 * Lets .NET and Java code share one interface for a keystore wrapper that exposes a Cipher and a
 * KeyStore and encrypts or decrypts strings under an alias. IClayKeystoreWrapperInvoker wraps a
 * Java object that implements the interface. It forwards each managed call through JNI, using
 * method IDs looked up on that object's own class and cached per wrapper. In the other direction,
 * each Register attribute names a Get…Handler method that builds a delegate to an n_ method once
 * and then reuses it. When a managed object implements the interface and Java calls it, the n_
 * method unwraps the JNI arguments, calls the managed member and turns the result back into a JNI
 * handle.
 */
using Android.Runtime;
using Com.Pelnerel.Evvetia.Internal.Keystore;

namespace Com.Pelnerel.Evvetia.Internal.Keystore
{
    [Register("com/pelnerel/evvetia/internal/keystore/IClayKeystoreWrapper")]
    internal interface IClayKeystoreWrapper : global::Java.Lang.IObject, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        global::Javax.Crypto.Cipher Cipher
        {
            // The third Register string names the handler method plus the type and assembly
            // holding it; renaming the invoker or that method breaks the wiring of getCipher for
            // managed implementations.
            [Register("getCipher", "()Ljavax/crypto/Cipher;", "GetGetCipherHandler:Com.Pelnerel.Evvetia.Internal.Keystore.IClayKeystoreWrapperInvoker, BindingLibrary.EvveTia.Android")]
            get;
        }

        global::Java.Security.KeyStore Keystore
        {
            [Register("getKeystore", "()Ljava/security/KeyStore;", "GetGetKeystoreHandler:Com.Pelnerel.Evvetia.Internal.Keystore.IClayKeystoreWrapperInvoker, BindingLibrary.EvveTia.Android")]
            get;
        }

        /// <summary>
        /// Both Java parameters are Strings; the C# signature declares input non-null and alias
        /// nullable, and the returned string may be null.
        /// </summary>
        [Register("decrypt", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetDecrypt_Ljava_lang_String_Ljava_lang_String_Handler:Com.Pelnerel.Evvetia.Internal.Keystore.IClayKeystoreWrapperInvoker, BindingLibrary.EvveTia.Android")]
        string? Decrypt(string input, string? @alias);

        [Register("encrypt", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetEncrypt_Ljava_lang_String_Ljava_lang_String_Handler:Com.Pelnerel.Evvetia.Internal.Keystore.IClayKeystoreWrapperInvoker, BindingLibrary.EvveTia.Android")]
        string? Encrypt(string input, string? @alias);
    }

    /// <summary>
    /// Stands for a Java object whose class implements the interface; it is built through GetObject
    /// or the public constructor, which rejects handles of any other class.
    /// </summary>
    [global::Android.Runtime.Register("com/pelnerel/evvetia/internal/keystore/IClayKeystoreWrapper", DoNotGenerateAcw = true)]
    internal class IClayKeystoreWrapperInvoker : global::Java.Lang.Object, IClayKeystoreWrapper, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/pelnerel/evvetia/internal/keystore/IClayKeystoreWrapper", typeof(IClayKeystoreWrapperInvoker));

        /// <summary>
        /// Global reference to the wrapped object's runtime class, owned by this instance and
        /// released in Dispose; every method ID below is resolved against it.
        /// </summary>
        private global::System.IntPtr class_ref;
        /// <summary>
        /// The static delegates are built once per process and kept so native callers always reach
        /// a live delegate, while the per-instance method IDs stay zero until first use.
        /// </summary>
        private static global::System.Delegate? cb_getCipher;

        private global::System.IntPtr id_getCipher;
        private static global::System.Delegate? cb_getKeystore;

        private global::System.IntPtr id_getKeystore;
        private static global::System.Delegate? cb_decrypt_Ljava_lang_String_Ljava_lang_String_;

        private global::System.IntPtr id_decrypt_Ljava_lang_String_Ljava_lang_String_;
        private static global::System.Delegate? cb_encrypt_Ljava_lang_String_Ljava_lang_String_;

        private global::System.IntPtr id_encrypt_Ljava_lang_String_Ljava_lang_String_;

        /// <summary>
        /// The Java interface's own class, used only by Validate for the instance check.
        /// </summary>
        private static global::System.IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.IntPtr ThresholdClass => class_ref;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        public static global::Com.Pelnerel.Evvetia.Internal.Keystore.IClayKeystoreWrapper? GetObject(global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Internal.Keystore.IClayKeystoreWrapper>(handle, transfer);
        }

        /// <summary>
        /// Runs inside the base-constructor argument, so a handle whose object does not implement
        /// the interface throws InvalidCastException before any wrapper state exists; the message
        /// names the object's actual Java class.
        /// </summary>
        static global::System.IntPtr Validate(global::System.IntPtr handle)
        {
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new global::System.InvalidCastException($"Unable to convert instance of type '{global::Android.Runtime.JNIEnv.GetClassNameFromInstance(handle)}' to type 'com.pelnerel.evvetia.internal.keystore.IClayKeystoreWrapper'.");
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // The zero check and reset keep a second Dispose from deleting the global reference
            // twice.
            if (this.class_ref != global::System.IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = global::System.IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IClayKeystoreWrapperInvoker(global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference valid only in the current JNI frame.
            // Promoting it to a global reference lets the cached class outlive the constructor,
            // after which the local one is freed.
            var c = global::Android.Runtime.JNIEnv.GetObjectClass(Handle);
            class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef(c);
            global::Android.Runtime.JNIEnv.DeleteLocalRef(c);
        }

        private static global::System.Delegate GetGetCipherHandler()
        {
            // Built on the first request and reused afterwards; CreateDelegate wraps n_GetCipher
            // so a managed exception is not thrown straight across the native boundary.
            if (cb_getCipher is null)
                cb_getCipher = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetCipher);
            return cb_getCipher;
        }

        private static global::System.IntPtr n_GetCipher(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            // Java owns native__this, hence DoNotTransfer; ToLocalJniHandle hands the Java caller
            // a new local reference to the cipher.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Internal.Keystore.IClayKeystoreWrapper>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Cipher);
        }

        public global::Javax.Crypto.Cipher Cipher
        {
            get
            {
                // The method ID is looked up once per wrapper, on the first read, against the
                // concrete class held in class_ref.
                if (id_getCipher == global::System.IntPtr.Zero)
                    id_getCipher = JNIEnv.GetMethodID(class_ref, "getCipher", "()Ljavax/crypto/Cipher;");
                // CallObjectMethod returns a local reference that TransferLocalRef passes to the
                // Cipher wrapper to release.
                return global::Java.Lang.Object.GetObject<global::Javax.Crypto.Cipher>(global::Android.Runtime.JNIEnv.CallObjectMethod(Handle, id_getCipher), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        private static global::System.Delegate GetGetKeystoreHandler()
        {
            if (cb_getKeystore is null)
                cb_getKeystore = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetKeystore);
            return cb_getKeystore;
        }

        private static global::System.IntPtr n_GetKeystore(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            // Same pattern as n_GetCipher, returning the keystore instead.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Internal.Keystore.IClayKeystoreWrapper>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Keystore);
        }

        public global::Java.Security.KeyStore Keystore
        {
            get
            {
                if (id_getKeystore == global::System.IntPtr.Zero)
                    id_getKeystore = JNIEnv.GetMethodID(class_ref, "getKeystore", "()Ljava/security/KeyStore;");
                return global::Java.Lang.Object.GetObject<global::Java.Security.KeyStore>(global::Android.Runtime.JNIEnv.CallObjectMethod(Handle, id_getKeystore), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        private static global::System.Delegate GetDecrypt_Ljava_lang_String_Ljava_lang_String_Handler()
        {
            if (cb_decrypt_Ljava_lang_String_Ljava_lang_String_ is null)
                cb_decrypt_Ljava_lang_String_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_L)n_Decrypt_Ljava_lang_String_Ljava_lang_String_);
            return cb_decrypt_Ljava_lang_String_Ljava_lang_String_;
        }

        private static global::System.IntPtr n_Decrypt_Ljava_lang_String_Ljava_lang_String_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_input, global::System.IntPtr native_alias)
        {
            // The argument strings belong to the Java caller, so they are read with DoNotTransfer
            // and not deleted here.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Internal.Keystore.IClayKeystoreWrapper>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? input = JNIEnv.GetString(native_input, JniHandleOwnership.DoNotTransfer);
            string? @alias = JNIEnv.GetString(native_alias, JniHandleOwnership.DoNotTransfer);
            string? __ret = __this.Decrypt(input!, @alias);
            // NewString turns the managed result into a new Java string; a null result becomes a
            // zero handle, which Java sees as null.
            return JNIEnv.NewString(__ret);
        }

        public unsafe string? Decrypt(string input, string? @alias)
        {
            if (id_decrypt_Ljava_lang_String_Ljava_lang_String_ == global::System.IntPtr.Zero)
                id_decrypt_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "decrypt", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
            // Both arguments are copied into temporary Java strings; a null alias becomes a zero
            // handle, that is, Java null.
            global::System.IntPtr native_input = JNIEnv.NewString(input);
            global::System.IntPtr native_alias = JNIEnv.NewString(@alias);
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(native_input);
            __args[1] = new JValue(native_alias);
            // The result string is read and its local reference released before the argument
            // references are deleted below.
            var __rm = JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_decrypt_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.DeleteLocalRef(native_input);
            JNIEnv.DeleteLocalRef(native_alias);
            return __rm;
        }

        private static global::System.Delegate GetEncrypt_Ljava_lang_String_Ljava_lang_String_Handler()
        {
            if (cb_encrypt_Ljava_lang_String_Ljava_lang_String_ is null)
                cb_encrypt_Ljava_lang_String_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_L)n_Encrypt_Ljava_lang_String_Ljava_lang_String_);
            return cb_encrypt_Ljava_lang_String_Ljava_lang_String_;
        }

        private static global::System.IntPtr n_Encrypt_Ljava_lang_String_Ljava_lang_String_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_input, global::System.IntPtr native_alias)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Internal.Keystore.IClayKeystoreWrapper>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? input = JNIEnv.GetString(native_input, JniHandleOwnership.DoNotTransfer);
            string? @alias = JNIEnv.GetString(native_alias, JniHandleOwnership.DoNotTransfer);
            // Mirrors the decrypt callback, calling Encrypt on the managed implementation.
            string? __ret = __this.Encrypt(input!, @alias);
            return JNIEnv.NewString(__ret);
        }

        public unsafe string? Encrypt(string input, string? @alias)
        {
            // Encrypt caches its own method ID, separate from Decrypt's, on the first call.
            if (id_encrypt_Ljava_lang_String_Ljava_lang_String_ == global::System.IntPtr.Zero)
                id_encrypt_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "encrypt", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
            global::System.IntPtr native_input = JNIEnv.NewString(input);
            global::System.IntPtr native_alias = JNIEnv.NewString(@alias);
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(native_input);
            __args[1] = new JValue(native_alias);
            // As in Decrypt, the returned Java string is converted and its local reference
            // released before the two argument strings are deleted.
            var __rm = JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_encrypt_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.DeleteLocalRef(native_input);
            JNIEnv.DeleteLocalRef(native_alias);
            return __rm;
        }
    }
}
