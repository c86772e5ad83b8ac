/*
 * Exposes a Java result enum, a Kotlin helper class that maps a result object onto that enum, and
 * the SDK entry point to .NET through JNI. Each class keeps a static JniPeerMembers keyed by its
 * Java class name. It looks up every field or method by a "name.signature" string. Managed objects
 * go to Java as their JNI handles. Strings are copied into temporary Java strings that are deleted
 * once the call ends. Returned Java references are wrapped by GetObject or GetArray, which take
 * over the local reference. Most calls go to static Java members, except EvveTia.Companion.Init,
 * which calls an instance member on a Java object made by its constructor.
 */
using Android.Runtime;
using Com.Pelnerel.Evvetia.Api;

namespace Com.Pelnerel.Evvetia.Api
{
    /// <summary>
    /// Managed view of a Java enum with no public constructor, so every value comes from the static
    /// properties, ValueOf, Values or Entries, each of which asks the Java side.
    /// </summary>
    [global::Android.Runtime.Register("com/pelnerel/evvetia/api/ClayResult", DoNotGenerateAcw = true)]
    public sealed class ClayResult : global::Java.Lang.Enum
    {
        /// <summary>
        /// Lookup table for the Java class; the string must match the Java class name exactly, or
        /// the first member access cannot find the class.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/pelnerel/evvetia/api/ClayResult", typeof(ClayResult));

        [global::Android.Runtime.RegisterAttribute("CANCELLED")]
        public static global::Com.Pelnerel.Evvetia.Api.ClayResult Cancelled
        {
            get
            {
                // Each read looks the static field up again through JNI. The key is the field name
                // followed by its JNI type signature, and both parts must match the Java
                // declaration.
                var __v = _members.StaticFields.GetObjectValue("CANCELLED.Lcom/pelnerel/evvetia/api/ClayResult;");
                // TransferLocalRef hands the local reference from GetObjectValue to the wrapper,
                // which then releases it; the trailing ! only silences the nullable warning and
                // adds no runtime check.
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.ClayResult>(__v.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        [global::Android.Runtime.RegisterAttribute("FAILURE")]
        public static global::Com.Pelnerel.Evvetia.Api.ClayResult Failure
        {
            get
            {
                // Same lookup as Cancelled, differing only in the field name; the type signature
                // after the dot is identical.
                var __v = _members.StaticFields.GetObjectValue("FAILURE.Lcom/pelnerel/evvetia/api/ClayResult;");
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.ClayResult>(__v.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        [global::Android.Runtime.RegisterAttribute("SUCCESS")]
        public static global::Com.Pelnerel.Evvetia.Api.ClayResult Success
        {
            get
            {
                // Third and last constant with the same lookup; a constant added on the Java side
                // has no property here until one is written like these.
                var __v = _members.StaticFields.GetObjectValue("SUCCESS.Lcom/pelnerel/evvetia/api/ClayResult;");
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.ClayResult>(__v.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Raw handle of the Java class as resolved by _members, shared by every ClayResult value.
        /// </summary>
        internal static global::System.IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used by the runtime to wrap an existing Java enum constant; transfer says whether the
        /// wrapper takes ownership of javaReference.
        /// </summary>
        internal ClayResult(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public static unsafe global::Kotlin.Enums.IEnumEntries Entries
        {
            [global::Android.Runtime.Register("getEntries", "()Lkotlin/enums/EnumEntries;", "")]
            get
            {
                // The static getEntries accessor takes no arguments, so a null argument pointer is
                // passed.
                var __rm = _members.StaticMethods.InvokeObjectMethod("getEntries.()Lkotlin/enums/EnumEntries;", null);
                return global::Java.Lang.Object.GetObject<global::Kotlin.Enums.IEnumEntries>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        [global::Android.Runtime.Register("valueOf", "(Ljava/lang/String;)Lcom/pelnerel/evvetia/api/ClayResult;", "")]
        public static unsafe global::Com.Pelnerel.Evvetia.Api.ClayResult ValueOf(string value)
        {
            // NewString copies value into a new Java string and returns a local reference that
            // this method owns until the finally block.
            global::System.IntPtr native_value = JNIEnv.NewString(value);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_value);
                // Java's valueOf matches constant names exactly: "SUCCESS" yields Success, while
                // "success" raises an IllegalArgumentException on the Java side, which surfaces as
                // a managed exception.
                var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/pelnerel/evvetia/api/ClayResult;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.ClayResult>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                // Runs whether or not valueOf threw, so the temporary string never outlives the
                // call.
                JNIEnv.DeleteLocalRef(native_value);
            }
        }

        [global::Android.Runtime.Register("values", "()[Lcom/pelnerel/evvetia/api/ClayResult;", "")]
        public static unsafe global::Com.Pelnerel.Evvetia.Api.ClayResult[] Values()
        {
            var __rm = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/pelnerel/evvetia/api/ClayResult;", null);
            // GetArray copies the Java array into a new managed array of wrappers and releases the
            // local reference, so changing the returned array has no effect on later calls.
            return (global::Com.Pelnerel.Evvetia.Api.ClayResult[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Com.Pelnerel.Evvetia.Api.ClayResult))!;
        }
    }

    /// <summary>
    /// Managed view of a Java class that holds static helper functions beside ClayResult; it has no
    /// public constructor.
    /// </summary>
    [global::Android.Runtime.Register("com/pelnerel/evvetia/api/ClayResultKt", DoNotGenerateAcw = true)]
    public sealed class ClayResultKt : global::Java.Lang.Object
    {
        private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/pelnerel/evvetia/api/ClayResultKt", typeof(ClayResultKt));

        internal static global::System.IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        internal ClayResultKt(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The mapping rules themselves live in the Java mapToClayResult; this method only marshals
        /// the argument and wraps the returned enum constant.
        /// </summary>
        [global::Android.Runtime.Register("mapToClayResult", "(Lcom/galtatec/justinmobile/sdk/model/JustinResult;)Lcom/pelnerel/evvetia/api/ClayResult;", "")]
        public static unsafe global::Com.Pelnerel.Evvetia.Api.ClayResult MapToClayResult(global::Com.Galtatec.Justinmobile.Sdk.Model.JustinResult? obj)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null obj is passed as a zero handle, which the Java method receives as null;
                // what it returns for null is decided there.
                __args[0] = new global::Java.Interop.JniArgumentValue((obj == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)obj).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("mapToClayResult.(Lcom/galtatec/justinmobile/sdk/model/JustinResult;)Lcom/pelnerel/evvetia/api/ClayResult;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.ClayResult>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                // Keeps obj reachable until the Java call returns, so its wrapper cannot be
                // collected and its handle released while Java is still using it.
                global::System.GC.KeepAlive(obj);
            }
        }

        /// <summary>
        /// Binding for a nested Java class that declares no callable members here; only its
        /// registration and the usual peer plumbing are present.
        /// </summary>
        [global::Android.Runtime.Register("com/pelnerel/evvetia/api/ClayResultKt$WhenMappings", DoNotGenerateAcw = true)]
        public sealed class WhenMappings : global::Java.Lang.Object
        {
            private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/pelnerel/evvetia/api/ClayResultKt$WhenMappings", typeof(WhenMappings));

            internal static global::System.IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType => _members.ManagedPeerType;

            internal WhenMappings(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }

    /// <summary>
    /// This is the entry point: Init starts the SDK and returns an IEvveTia.
    /// </summary>
    [global::Android.Runtime.Register("com/pelnerel/evvetia/api/EvveTia", DoNotGenerateAcw = true)]
    public sealed class EvveTia : global::Java.Lang.Object
    {
        private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/pelnerel/evvetia/api/EvveTia", typeof(EvveTia));

        internal static global::System.IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        internal EvveTia(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The three arguments map one to one onto the Java init(Context, String, String); a null
        /// context is passed as a zero handle.
        /// </summary>
        [global::Android.Runtime.Register("init", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lcom/pelnerel/evvetia/api/IEvveTia;", "")]
        public static unsafe global::Com.Pelnerel.Evvetia.Api.IEvveTia Init(global::Android.Content.Context? context, string? apiKey, string? installationUID)
        {
            // NewString returns a zero handle for a null string, so a null apiKey or
            // installationUID reaches Java as null.
            global::System.IntPtr native_apiKey = JNIEnv.NewString(apiKey);
            global::System.IntPtr native_installationUID = JNIEnv.NewString(installationUID);
            try
            {
                // The argument block lives on the stack only for this call; the pointer must not
                // be kept after the method returns.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[3];
                __args[0] = new global::Java.Interop.JniArgumentValue((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue(native_apiKey);
                __args[2] = new global::Java.Interop.JniArgumentValue(native_installationUID);
                // This calls the static Java method on EvveTia. Companion.Init below calls the
                // same-named instance method on a Companion object instead.
                var __rm = _members.StaticMethods.InvokeObjectMethod("init.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lcom/pelnerel/evvetia/api/IEvveTia;", __args);
                // GetObject finds or creates a managed wrapper for the Java object that init
                // returned and takes over its local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.IEvveTia>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                // Both temporary strings are deleted and context kept alive even when init throws,
                // since this is a finally block.
                JNIEnv.DeleteLocalRef(native_apiKey);
                JNIEnv.DeleteLocalRef(native_installationUID);
                global::System.GC.KeepAlive(context);
            }
        }

        /// <summary>
        /// Unlike EvveTia.Init, Companion.Init needs an instance, made either by the runtime
        /// through the internal constructor or by the public constructor below.
        /// </summary>
        [global::Android.Runtime.Register("com/pelnerel/evvetia/api/EvveTia$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : global::Java.Lang.Object
        {
            private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/pelnerel/evvetia/api/EvveTia$Companion", typeof(Companion));

            internal static global::System.IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType => _members.ManagedPeerType;

            internal Companion(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Creates a new Java Companion object; the marker argument only selects this
            /// constructor signature and is passed as a zero handle when null.
            /// </summary>
            [global::Android.Runtime.Register(".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
            public unsafe Companion(global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
            {
                // A non-zero handle here means this object is already bound to a Java instance, so
                // creating a second one is skipped.
                if (((global::Java.Lang.Object)this).Handle != global::System.IntPtr.Zero)
                    return;

                try
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue((_constructor_marker == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)(_constructor_marker)).Handle);
                    // StartCreateInstance allocates the Java object for this.GetType(). SetHandle
                    // must bind it before FinishCreateInstance completes construction, so the new
                    // Java object is tied to this managed object from then on.
                    var __r = _members.InstanceMethods.StartCreateInstance("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType(), __args);
                    SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
                }
                finally
                {
                    // Keeps the marker reachable until construction has finished, even if it
                    // throws.
                    global::System.GC.KeepAlive(_constructor_marker);
                }
            }

            [global::Android.Runtime.Register("init", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lcom/pelnerel/evvetia/api/IEvveTia;", "")]
            public unsafe global::Com.Pelnerel.Evvetia.Api.IEvveTia Init(global::Android.Content.Context? context, string? apiKey, string? installationUID)
            {
                global::System.IntPtr native_apiKey = JNIEnv.NewString(apiKey);
                global::System.IntPtr native_installationUID = JNIEnv.NewString(installationUID);
                try
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[3];
                    __args[0] = new global::Java.Interop.JniArgumentValue((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                    __args[1] = new global::Java.Interop.JniArgumentValue(native_apiKey);
                    __args[2] = new global::Java.Interop.JniArgumentValue(native_installationUID);
                    // A nonvirtual call: Companion's own init runs on this instance, bypassing any
                    // override in a Java subclass.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("init.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lcom/pelnerel/evvetia/api/IEvveTia;", this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Evvetia.Api.IEvveTia>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
                finally
                {
                    // Same cleanup as EvveTia.Init, done even if init throws.
                    JNIEnv.DeleteLocalRef(native_apiKey);
                    JNIEnv.DeleteLocalRef(native_installationUID);
                    global::System.GC.KeepAlive(context);
                }
            }
        }
    }
}
