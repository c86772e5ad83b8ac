/*
 * Connects managed code with Java methods on a FoundationJNI Java class that work with a
 * Pkcs5Pbkdf2 object and a Pkcs8Serializer object, and each call moves data between the two
 * runtimes. Calls from managed code go through the public virtual methods. Each one packs its
 * arguments into a stack-allocated JniArgumentValue array and calls the Java method by its name
 * and JNI signature on the object's Java peer. Calls from Java enter through the static n_
 * callbacks. The Get...Handler methods build their delegates and cache them in static cb_ fields,
 * and each RegisterAttribute names the handler to use. A callback finds the managed instance,
 * converts the arguments and calls the same virtual method, so a managed override sees calls made
 * from Java. Byte arrays are copied in both directions, and reference arguments are kept alive
 * until the Java call returns.
 */
namespace Com.Galvivo.Crypto.Foundation
{
    public partial class FoundationJNI : global::Java.Lang.Object
    {
        /// <summary>
        /// Java-to-managed entry for pkcs5Pbkdf2_reset. It receives the JNI environment, the Java
        /// this reference and raw JNI values. The byte array arrives as a JNI array reference, not
        /// as a managed array, so it must be converted before the virtual method can use it.
        /// </summary>
        static void n_Pkcs5Pbkdf2_reset_JarrayBI (global::System.IntPtr jnienv, global::System.IntPtr native__this, long p0, global::System.IntPtr native_p1, int p2)
        {
            // DoNotTransfer leaves ownership of the incoming this reference with the JNI caller,
            // so the lookup does not free it. The null-forgiving operator assumes a managed peer
            // exists for the Java object.
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Copies the Java array's bytes into a new managed byte array. The managed method then
            // works on this copy, not on Java memory, so its edits are invisible to Java until the
            // copy-back below.
            byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
            // Virtual dispatch, so if a managed subclass overrides Pkcs5Pbkdf2_reset, the override
            // runs here instead of calling back into Java.
            __this.Pkcs5Pbkdf2_reset (p0, p1, p2);
            // Writes the managed bytes back into the Java array, so changes made by the managed
            // method reach the Java caller. For example, if the override zeroes the array, Java
            // sees zeros. When p1 is null, the copy-back is skipped.
            if (p1 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='pkcs5Pbkdf2_reset' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
        [global::Android.Runtime.RegisterAttribute ("pkcs5Pbkdf2_reset", "(J[BI)V", "GetPkcs5Pbkdf2_reset_JarrayBIHandler")]
        public virtual unsafe void Pkcs5Pbkdf2_reset (long p0, byte[] p1, int p2)
        {
            // Creates a Java byte array holding a copy of p1 and returns a local reference to it.
            // The finally block below must release that reference.
            global::System.IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
            try {
                // One slot per Java parameter, in the order of the descriptor (J[BI)V: long, byte
                // array, int. The memory is on the stack and is gone when the method returns, so
                // the pointer must not escape.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
                __args [0] = new global::Java.Interop.JniArgumentValue (p0);
                __args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
                __args [2] = new global::Java.Interop.JniArgumentValue (p2);
                // Calls the Java method by name plus JNI signature. The string must match the Java
                // declaration exactly, or the method lookup fails at run time.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("pkcs5Pbkdf2_reset.(J[BI)V", this, __args);
            } finally {
                // The copy-back and the release run only for a non-null p1, and they run even if
                // the Java call throws, because they sit in finally.
                if (p1 != null) {
                    // Copies the Java array back into p1, so bytes the Java method wrote are
                    // visible to the managed caller after the call returns.
                    global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
                    // Frees the local reference made by NewArray. Without this, each call would
                    // hold one more local reference until control returns to Java, and JNI limits
                    // how many can be live at once.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
                }
                // Keeps p1 reachable until this point, so the collector cannot reclaim it while
                // the call is in progress.
                global::System.GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Returns the delegate used as the native implementation of pkcs5Pbkdf2_restoreAlgInfo. It
        /// is created on first use and cached in a static field, which both avoids rebuilding it
        /// and keeps it reachable while Java may still call it. JNINativeWrapper.CreateDelegate
        /// wraps the callback so that managed exceptions are handled at the JNI boundary instead of
        /// unwinding through native frames.
        /// </summary>
        private static global::System.Delegate GetPkcs5Pbkdf2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler ()
        {
            // The delegate is built once; later requests return the cached instance.
            if (cb_pkcs5Pbkdf2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ == null)
                cb_pkcs5Pbkdf2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Pkcs5Pbkdf2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_);
            return cb_pkcs5Pbkdf2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_;
        }

        /// <summary>
        /// Java-to-managed entry for pkcs5Pbkdf2_restoreAlgInfo. The long is passed through as is,
        /// and the second argument is a raw JNI reference to an AlgInfo object.
        /// </summary>
        static void n_Pkcs5Pbkdf2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, long p0, global::System.IntPtr native_p1)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Wraps the Java AlgInfo reference in a managed IAlgInfo without taking ownership of
            // the reference. The result is typed nullable and is passed on without a check.
            global::Com.Galvivo.Crypto.Foundation.IAlgInfo? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Dispatches virtually, so a managed override of Pkcs5Pbkdf2_restoreAlgInfo handles
            // the Java call.
            __this.Pkcs5Pbkdf2_restoreAlgInfo (p0, p1);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='pkcs5Pbkdf2_restoreAlgInfo' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.AlgInfo']]"
        [global::Android.Runtime.RegisterAttribute ("pkcs5Pbkdf2_restoreAlgInfo", "(JLcom/galvivo/crypto/foundation/AlgInfo;)V", "GetPkcs5Pbkdf2_restoreAlgInfo_JLcom_galvivo_crypto_foundation_AlgInfo_Handler")]
        public virtual unsafe void Pkcs5Pbkdf2_restoreAlgInfo (long p0, global::Com.Galvivo.Crypto.Foundation.IAlgInfo? p1)
        {
            // No array is created here, so the try exists only so that the finally can keep p1
            // alive even when the Java call throws.
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (p0);
                // A null p1 is sent as IntPtr.Zero, which JNI treats as a null reference. A
                // non-null IAlgInfo is cast to Java.Lang.Object to reach its handle, so an
                // implementation that does not derive from Java.Lang.Object makes the cast throw
                // InvalidCastException.
                __args [1] = new global::Java.Interop.JniArgumentValue ((p1 is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                // The JNI signature carries the full Java class name of AlgInfo. It must agree
                // with the Java parameter type for the lookup to succeed.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("pkcs5Pbkdf2_restoreAlgInfo.(JLcom/galvivo/crypto/foundation/AlgInfo;)V", this, __args);
            } finally {
                // Keeps the managed wrapper, and with it its Java handle, alive for the duration
                // of the call.
                global::System.GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Builds the delegate for pkcs5Pbkdf2_setHmac on first request and then returns the copy
        /// cached in its static field. This follows the same pattern as the other handler getters,
        /// but with its own cache field and callback.
        /// </summary>
        private static global::System.Delegate GetPkcs5Pbkdf2_setHmac_JLcom_galvivo_crypto_foundation_Mac_Handler ()
        {
            if (cb_pkcs5Pbkdf2_setHmac_JLcom_galvivo_crypto_foundation_Mac_ == null)
                cb_pkcs5Pbkdf2_setHmac_JLcom_galvivo_crypto_foundation_Mac_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Pkcs5Pbkdf2_setHmac_JLcom_galvivo_crypto_foundation_Mac_);
            return cb_pkcs5Pbkdf2_setHmac_JLcom_galvivo_crypto_foundation_Mac_;
        }

        /// <summary>
        /// Java-to-managed entry for pkcs5Pbkdf2_setHmac, taking the long and a JNI reference to a
        /// Mac object.
        /// </summary>
        static void n_Pkcs5Pbkdf2_setHmac_JLcom_galvivo_crypto_foundation_Mac_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, long p0, global::System.IntPtr native_p1)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Wraps the incoming Mac reference as a managed IMac without taking ownership of it.
            // The value may be null and is forwarded unchecked.
            global::Com.Galvivo.Crypto.Foundation.IMac? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IMac> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // A managed override of Pkcs5Pbkdf2_setHmac, if present, receives the call here.
            __this.Pkcs5Pbkdf2_setHmac (p0, p1);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='pkcs5Pbkdf2_setHmac' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Mac']]"
        [global::Android.Runtime.RegisterAttribute ("pkcs5Pbkdf2_setHmac", "(JLcom/galvivo/crypto/foundation/Mac;)V", "GetPkcs5Pbkdf2_setHmac_JLcom_galvivo_crypto_foundation_Mac_Handler")]
        public virtual unsafe void Pkcs5Pbkdf2_setHmac (long p0, global::Com.Galvivo.Crypto.Foundation.IMac? p1)
        {
            // The try/finally guarantees that the KeepAlive runs whether or not the Java method
            // throws.
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (p0);
                // Null becomes IntPtr.Zero. Otherwise the IMac must be a Java.Lang.Object to
                // expose a Handle, as with the IAlgInfo parameter above.
                __args [1] = new global::Java.Interop.JniArgumentValue ((p1 is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                // Invokes setHmac on the Java peer with the long and the Mac handle.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("pkcs5Pbkdf2_setHmac.(JLcom/galvivo/crypto/foundation/Mac;)V", this, __args);
            } finally {
                // Prevents the IMac wrapper from being collected before the Java call has read its
                // handle.
                global::System.GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Creates and caches the delegate for pkcs5Pbkdf2_setInfo. The first call fills the static
        /// field, and every later call returns that same delegate.
        /// </summary>
        private static global::System.Delegate GetPkcs5Pbkdf2_setInfo_JarrayBHandler ()
        {
            if (cb_pkcs5Pbkdf2_setInfo_JarrayB == null)
                cb_pkcs5Pbkdf2_setInfo_JarrayB = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Pkcs5Pbkdf2_setInfo_JarrayB);
            return cb_pkcs5Pbkdf2_setInfo_JarrayB;
        }

        /// <summary>
        /// Java-to-managed entry for pkcs5Pbkdf2_setInfo. The byte array arrives as a JNI reference
        /// and is converted before dispatch.
        /// </summary>
        static void n_Pkcs5Pbkdf2_setInfo_JarrayB (global::System.IntPtr jnienv, global::System.IntPtr native__this, long p0, global::System.IntPtr native_p1)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Produces a managed copy of the Java array, so the managed method never touches Java
            // memory directly.
            byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
            // Calls the virtual method, which a managed subclass may override.
            __this.Pkcs5Pbkdf2_setInfo (p0, p1);
            // Pushes any changes from the managed copy back into the Java array. For example, a
            // 16-byte array edited in place by the override comes back to Java with those 16
            // edited bytes. The copy-back is skipped when p1 is null.
            if (p1 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='pkcs5Pbkdf2_setInfo' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
        [global::Android.Runtime.RegisterAttribute ("pkcs5Pbkdf2_setInfo", "(J[B)V", "GetPkcs5Pbkdf2_setInfo_JarrayBHandler")]
        public virtual unsafe void Pkcs5Pbkdf2_setInfo (long p0, byte[] p1)
        {
            // Allocates a Java array mirroring p1. This local reference is the one passed to Java
            // and later freed.
            global::System.IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (p0);
                __args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
                // The Java method receives the Java copy, not p1 itself, so any writes it makes
                // land in that copy.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("pkcs5Pbkdf2_setInfo.(J[B)V", this, __args);
            } finally {
                // Both steps run only when p1 is non-null, after the call completes or throws.
                if (p1 != null) {
                    // Brings the Java-side bytes back into p1, so the managed caller sees the
                    // array as the Java method left it.
                    global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
                    // Releases the local array reference created at the start of the method.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
                }
                // Ensures p1 stays reachable until the Java call has returned.
                global::System.GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Lazily creates and caches the delegate for pkcs5Pbkdf2_setupDefaults, whose callback
        /// takes only the long.
        /// </summary>
        private static global::System.Delegate GetPkcs5Pbkdf2_setupDefaults_JHandler ()
        {
            if (cb_pkcs5Pbkdf2_setupDefaults_J == null)
                cb_pkcs5Pbkdf2_setupDefaults_J = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Pkcs5Pbkdf2_setupDefaults_J);
            return cb_pkcs5Pbkdf2_setupDefaults_J;
        }

        /// <summary>
        /// Java-to-managed entry for pkcs5Pbkdf2_setupDefaults. It has no reference arguments, so
        /// nothing needs converting besides the this reference.
        /// </summary>
        static void n_Pkcs5Pbkdf2_setupDefaults_J (global::System.IntPtr jnienv, global::System.IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Runs the virtual method, so a managed override receives the Java call.
            __this.Pkcs5Pbkdf2_setupDefaults (p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='pkcs5Pbkdf2_setupDefaults' and count(parameter)=1 and parameter[1][@type='long']]"
        [global::Android.Runtime.RegisterAttribute ("pkcs5Pbkdf2_setupDefaults", "(J)V", "GetPkcs5Pbkdf2_setupDefaults_JHandler")]
        public virtual unsafe void Pkcs5Pbkdf2_setupDefaults (long p0)
        {
            // A single long is passed, so there is no object to keep alive and no array to copy,
            // and the method needs no try/finally.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            // Calls setupDefaults on the Java peer with the long as its only argument.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("pkcs5Pbkdf2_setupDefaults.(J)V", this, __args);
        }

        /// <summary>
        /// Lazily creates and caches the delegate for pkcs8Serializer_close.
        /// </summary>
        private static global::System.Delegate GetPkcs8Serializer_close_JHandler ()
        {
            if (cb_pkcs8Serializer_close_J == null)
                cb_pkcs8Serializer_close_J = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Pkcs8Serializer_close_J);
            return cb_pkcs8Serializer_close_J;
        }

        /// <summary>
        /// Java-to-managed entry for pkcs8Serializer_close, with the long as its only argument.
        /// </summary>
        static void n_Pkcs8Serializer_close_J (global::System.IntPtr jnienv, global::System.IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Hands the long to the virtual method unchanged.
            __this.Pkcs8Serializer_close (p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='pkcs8Serializer_close' and count(parameter)=1 and parameter[1][@type='long']]"
        [global::Android.Runtime.RegisterAttribute ("pkcs8Serializer_close", "(J)V", "GetPkcs8Serializer_close_JHandler")]
        public virtual unsafe void Pkcs8Serializer_close (long p0)
        {
            // As with setupDefaults, only a primitive crosses the boundary, so no cleanup block is
            // needed.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            // Calls close on the Java peer with the given long.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("pkcs8Serializer_close.(J)V", this, __args);
        }

        /// <summary>
        /// Caches the delegate for pkcs8Serializer_new, whose callback returns a long and takes no
        /// arguments beyond the JNI environment and this.
        /// </summary>
        private static global::System.Delegate GetPkcs8Serializer_newHandler ()
        {
            if (cb_pkcs8Serializer_new == null)
                cb_pkcs8Serializer_new = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Pkcs8Serializer_new);
            return cb_pkcs8Serializer_new;
        }

        /// <summary>
        /// Java-to-managed entry for pkcs8Serializer_new. Its long result goes straight back to
        /// Java as the return value.
        /// </summary>
        static long n_Pkcs8Serializer_new (global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // The managed method's result is returned as is, with no conversion.
            return __this.Pkcs8Serializer_new ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='pkcs8Serializer_new' and count(parameter)=0]"
        [global::Android.Runtime.RegisterAttribute ("pkcs8Serializer_new", "()J", "GetPkcs8Serializer_newHandler")]
        public virtual unsafe long Pkcs8Serializer_new ()
        {
            // Null is passed for the argument array because the signature ()J has no parameters.
            // The long returned by Java is handed back unchanged. In this file, every other
            // Pkcs8Serializer_ method takes a long as its first argument.
            return _members.InstanceMethods.InvokeVirtualInt64Method ("pkcs8Serializer_new.()J", this, null);
        }

        /// <summary>
        /// Creates and caches the delegate for pkcs8Serializer_serializePrivateKey. Its callback
        /// takes the long plus a reference and returns a reference.
        /// </summary>
        private static global::System.Delegate GetPkcs8Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
        {
            if (cb_pkcs8Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
                cb_pkcs8Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Pkcs8Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_);
            return cb_pkcs8Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
        }

        /// <summary>
        /// Java-to-managed entry for pkcs8Serializer_serializePrivateKey. It returns an IntPtr
        /// because the Java method returns a byte array reference.
        /// </summary>
        static global::System.IntPtr n_Pkcs8Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, long p0, global::System.IntPtr native_p1)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // RawPrivateKey is a class here, not an interface, so the lookup yields that class
            // directly. The value may be null and is passed on unchecked.
            global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The managed method, or its override, produces the serialized bytes as a managed
            // array.
            byte[] __ret = __this.Pkcs8Serializer_serializePrivateKey (p0, p1);
            // Copies the managed result into a new Java byte array. The reference to it is what
            // the Java caller receives as the return value.
            return global::Android.Runtime.JNIEnv.NewArray (__ret);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='pkcs8Serializer_serializePrivateKey' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.RawPrivateKey']]"
        [global::Android.Runtime.RegisterAttribute ("pkcs8Serializer_serializePrivateKey", "(JLcom/galvivo/crypto/foundation/RawPrivateKey;)[B", "GetPkcs8Serializer_serializePrivateKey_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler")]
        public virtual unsafe byte[] Pkcs8Serializer_serializePrivateKey (long p0, global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? p1)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (p0);
                // Since RawPrivateKey is a class, its Handle is read directly, without the
                // Java.Lang.Object cast that the interface parameters need. A null key becomes
                // IntPtr.Zero.
                __args [1] = new global::Java.Interop.JniArgumentValue ((p1 is null) ? global::System.IntPtr.Zero : p1.Handle);
                // The Java method returns a byte array as a local reference wrapped in a
                // JniObjectReference.
                global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("pkcs8Serializer_serializePrivateKey.(JLcom/galvivo/crypto/foundation/RawPrivateKey;)[B", this, __args);
                // TransferLocalRef gives that local reference to GetArray, which copies the Java
                // array into a managed byte array and takes over releasing the reference. No
                // separate DeleteLocalRef is needed here.
                return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                // Keeps the key wrapper reachable until the Java call and the array copy are done.
                global::System.GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Caches the delegate for pkcs8Serializer_serializePrivateKeyInplace, whose callback
        /// returns an int.
        /// </summary>
        private static global::System.Delegate GetPkcs8Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
        {
            if (cb_pkcs8Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
                cb_pkcs8Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_Pkcs8Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_);
            return cb_pkcs8Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
        }

        /// <summary>
        /// Java-to-managed entry for the in-place private key variant. It returns an int rather
        /// than an array.
        /// </summary>
        static int n_Pkcs8Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, long p0, global::System.IntPtr native_p1)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The int from the managed method is returned to Java directly.
            return __this.Pkcs8Serializer_serializePrivateKeyInplace (p0, p1);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='pkcs8Serializer_serializePrivateKeyInplace' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.RawPrivateKey']]"
        [global::Android.Runtime.RegisterAttribute ("pkcs8Serializer_serializePrivateKeyInplace", "(JLcom/galvivo/crypto/foundation/RawPrivateKey;)I", "GetPkcs8Serializer_serializePrivateKeyInplace_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler")]
        public virtual unsafe int Pkcs8Serializer_serializePrivateKeyInplace (long p0, global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? p1)
        {
            // The try protects only the KeepAlive. The int result needs no cleanup.
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (p0);
                __args [1] = new global::Java.Interop.JniArgumentValue ((p1 is null) ? global::System.IntPtr.Zero : p1.Handle);
                // Returns the int produced by the Java method, with no array crossing the
                // boundary.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("pkcs8Serializer_serializePrivateKeyInplace.(JLcom/galvivo/crypto/foundation/RawPrivateKey;)I", this, __args);
            } finally {
                // Keeps the RawPrivateKey wrapper alive until the Java call has returned.
                global::System.GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Creates on first use, and then reuses, the delegate for
        /// pkcs8Serializer_serializePublicKey.
        /// </summary>
        private static global::System.Delegate GetPkcs8Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
        {
            if (cb_pkcs8Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ == null)
                cb_pkcs8Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_Pkcs8Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_);
            return cb_pkcs8Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_;
        }

        /// <summary>
        /// Java-to-managed entry for pkcs8Serializer_serializePublicKey, mirroring the private key
        /// callback but for a RawPublicKey.
        /// </summary>
        static global::System.IntPtr n_Pkcs8Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, long p0, global::System.IntPtr native_p1)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Wraps the Java RawPublicKey reference without taking ownership of it. The value may
            // be null.
            global::Com.Galvivo.Crypto.Foundation.RawPublicKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Gets the serialized public key bytes from the virtual method.
            byte[] __ret = __this.Pkcs8Serializer_serializePublicKey (p0, p1);
            // Turns the managed bytes into a new Java array, whose reference is returned to Java.
            return global::Android.Runtime.JNIEnv.NewArray (__ret);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='pkcs8Serializer_serializePublicKey' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.RawPublicKey']]"
        [global::Android.Runtime.RegisterAttribute ("pkcs8Serializer_serializePublicKey", "(JLcom/galvivo/crypto/foundation/RawPublicKey;)[B", "GetPkcs8Serializer_serializePublicKey_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
        public virtual unsafe byte[] Pkcs8Serializer_serializePublicKey (long p0, global::Com.Galvivo.Crypto.Foundation.RawPublicKey? p1)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (p0);
                // A null key is passed as IntPtr.Zero. Otherwise the class handle is used
                // directly.
                __args [1] = new global::Java.Interop.JniArgumentValue ((p1 is null) ? global::System.IntPtr.Zero : p1.Handle);
                // The returned byte array arrives as a local JNI reference.
                global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("pkcs8Serializer_serializePublicKey.(JLcom/galvivo/crypto/foundation/RawPublicKey;)[B", this, __args);
                // GetArray copies the returned Java array into managed memory and, because of
                // TransferLocalRef, releases the local reference itself.
                return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                // Holds the public key wrapper alive through the call and the copy.
                global::System.GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Caches the delegate for pkcs8Serializer_serializePublicKeyInplace.
        /// </summary>
        private static global::System.Delegate GetPkcs8Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
        {
            if (cb_pkcs8Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_ == null)
                cb_pkcs8Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_Pkcs8Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_);
            return cb_pkcs8Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_;
        }

        /// <summary>
        /// Java-to-managed entry for the in-place public key variant, which returns an int to Java.
        /// </summary>
        static int n_Pkcs8Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, long p0, global::System.IntPtr native_p1)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Com.Galvivo.Crypto.Foundation.RawPublicKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Forwards the long and the key to the virtual method and returns its int.
            return __this.Pkcs8Serializer_serializePublicKeyInplace (p0, p1);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='pkcs8Serializer_serializePublicKeyInplace' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.RawPublicKey']]"
        [global::Android.Runtime.RegisterAttribute ("pkcs8Serializer_serializePublicKeyInplace", "(JLcom/galvivo/crypto/foundation/RawPublicKey;)I", "GetPkcs8Serializer_serializePublicKeyInplace_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
        public virtual unsafe int Pkcs8Serializer_serializePublicKeyInplace (long p0, global::Com.Galvivo.Crypto.Foundation.RawPublicKey? p1)
        {
            // The finally guarantees the KeepAlive even if the Java method throws.
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (p0);
                __args [1] = new global::Java.Interop.JniArgumentValue ((p1 is null) ? global::System.IntPtr.Zero : p1.Handle);
                // The int from Java is returned unchanged.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("pkcs8Serializer_serializePublicKeyInplace.(JLcom/galvivo/crypto/foundation/RawPublicKey;)I", this, __args);
            } finally {
                // Keeps the RawPublicKey reachable until the call completes.
                global::System.GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Creates and caches the delegate for pkcs8Serializer_serializedPrivateKeyLen.
        /// </summary>
        private static global::System.Delegate GetPkcs8Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler ()
        {
            if (cb_pkcs8Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_ == null)
                cb_pkcs8Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_Pkcs8Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_);
            return cb_pkcs8Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_;
        }

        /// <summary>
        /// Java-to-managed entry for pkcs8Serializer_serializedPrivateKeyLen, taking the long and a
        /// RawPrivateKey reference.
        /// </summary>
        static int n_Pkcs8Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, long p0, global::System.IntPtr native_p1)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPrivateKey> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Returns the int computed by the managed method, or by its override.
            return __this.Pkcs8Serializer_serializedPrivateKeyLen (p0, p1);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='pkcs8Serializer_serializedPrivateKeyLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.RawPrivateKey']]"
        [global::Android.Runtime.RegisterAttribute ("pkcs8Serializer_serializedPrivateKeyLen", "(JLcom/galvivo/crypto/foundation/RawPrivateKey;)I", "GetPkcs8Serializer_serializedPrivateKeyLen_JLcom_galvivo_crypto_foundation_RawPrivateKey_Handler")]
        public virtual unsafe int Pkcs8Serializer_serializedPrivateKeyLen (long p0, global::Com.Galvivo.Crypto.Foundation.RawPrivateKey? p1)
        {
            // Only the key reference needs protection, so the try wraps the call solely for the
            // KeepAlive.
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (p0);
                __args [1] = new global::Java.Interop.JniArgumentValue ((p1 is null) ? global::System.IntPtr.Zero : p1.Handle);
                // Calls the Java method and returns the int it gives for this long and key.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("pkcs8Serializer_serializedPrivateKeyLen.(JLcom/galvivo/crypto/foundation/RawPrivateKey;)I", this, __args);
            } finally {
                // Keeps the key wrapper from being collected before Java has used its handle.
                global::System.GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Builds on first use, and caches, the delegate for
        /// pkcs8Serializer_serializedPublicKeyLen.
        /// </summary>
        private static global::System.Delegate GetPkcs8Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler ()
        {
            if (cb_pkcs8Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_ == null)
                cb_pkcs8Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_I) n_Pkcs8Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_);
            return cb_pkcs8Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_;
        }

        /// <summary>
        /// Java-to-managed entry for pkcs8Serializer_serializedPublicKeyLen.
        /// </summary>
        static int n_Pkcs8Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, long p0, global::System.IntPtr native_p1)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Com.Galvivo.Crypto.Foundation.RawPublicKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.RawPublicKey> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Dispatches to the virtual method and returns its int to Java.
            return __this.Pkcs8Serializer_serializedPublicKeyLen (p0, p1);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='pkcs8Serializer_serializedPublicKeyLen' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.RawPublicKey']]"
        [global::Android.Runtime.RegisterAttribute ("pkcs8Serializer_serializedPublicKeyLen", "(JLcom/galvivo/crypto/foundation/RawPublicKey;)I", "GetPkcs8Serializer_serializedPublicKeyLen_JLcom_galvivo_crypto_foundation_RawPublicKey_Handler")]
        public virtual unsafe int Pkcs8Serializer_serializedPublicKeyLen (long p0, global::Com.Galvivo.Crypto.Foundation.RawPublicKey? p1)
        {
            // As in the private key variant, the try exists for the KeepAlive in finally.
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (p0);
                __args [1] = new global::Java.Interop.JniArgumentValue ((p1 is null) ? global::System.IntPtr.Zero : p1.Handle);
                // Returns the int from the Java method for the given long and public key.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("pkcs8Serializer_serializedPublicKeyLen.(JLcom/galvivo/crypto/foundation/RawPublicKey;)I", this, __args);
            } finally {
                // Keeps the RawPublicKey alive through the Java call.
                global::System.GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Caches the delegate for pkcs8Serializer_setAsn1Writer, whose callback takes the long and
        /// an Asn1Writer reference.
        /// </summary>
        private static global::System.Delegate GetPkcs8Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_Handler ()
        {
            if (cb_pkcs8Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_ == null)
                cb_pkcs8Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_V) n_Pkcs8Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_);
            return cb_pkcs8Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_;
        }

        /// <summary>
        /// Java-to-managed entry for pkcs8Serializer_setAsn1Writer.
        /// </summary>
        static void n_Pkcs8Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, long p0, global::System.IntPtr native_p1)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Wraps the incoming Asn1Writer reference as a managed IAsn1Writer without taking
            // ownership of it. The value may be null.
            global::Com.Galvivo.Crypto.Foundation.IAsn1Writer? p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAsn1Writer> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Lets a managed override receive the writer passed from Java.
            __this.Pkcs8Serializer_setAsn1Writer (p0, p1);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='FoundationJNI']/method[@name='pkcs8Serializer_setAsn1Writer' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.foundation.Asn1Writer']]"
        [global::Android.Runtime.RegisterAttribute ("pkcs8Serializer_setAsn1Writer", "(JLcom/galvivo/crypto/foundation/Asn1Writer;)V", "GetPkcs8Serializer_setAsn1Writer_JLcom_galvivo_crypto_foundation_Asn1Writer_Handler")]
        public virtual unsafe void Pkcs8Serializer_setAsn1Writer (long p0, global::Com.Galvivo.Crypto.Foundation.IAsn1Writer? p1)
        {
            // The try/finally exists so that the writer stays alive even if the Java call throws.
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (p0);
                // IAsn1Writer is an interface, so a non-null value is cast to Java.Lang.Object to
                // reach its handle. A non-Java-backed implementation would make the cast throw.
                // Null is sent as IntPtr.Zero.
                __args [1] = new global::Java.Interop.JniArgumentValue ((p1 is null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                // Calls setAsn1Writer on the Java peer with the long and the writer handle.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("pkcs8Serializer_setAsn1Writer.(JLcom/galvivo/crypto/foundation/Asn1Writer;)V", this, __args);
            } finally {
                // Keeps the writer wrapper reachable until the Java call has returned.
                global::System.GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Creates and caches the delegate for pkcs8Serializer_setupDefaults.
        /// </summary>
        private static global::System.Delegate GetPkcs8Serializer_setupDefaults_JHandler ()
        {
            if (cb_pkcs8Serializer_setupDefaults_J == null)
                cb_pkcs8Serializer_setupDefaults_J = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Pkcs8Serializer_setupDefaults_J);
            return cb_pkcs8Serializer_setupDefaults_J;
        }

        /// <summary>
        /// Java-to-managed entry for pkcs8Serializer_setupDefaults, taking only the long.
        /// </summary>
        static void n_Pkcs8Serializer_setupDefaults_J (global::System.IntPtr jnienv, global::System.IntPtr native__this, long p0)
        {
            global::Com.Galvivo.Crypto.Foundation.FoundationJNI __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.FoundationJNI> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Hands the long to the virtual method, so a managed override handles the Java call.
            __this.Pkcs8Serializer_setupDefaults (p0);
        }
    }
}
