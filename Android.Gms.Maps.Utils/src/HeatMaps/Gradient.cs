/*
 * Wraps a Java heat-map gradient object so managed code can build it and read or write its color,
 * start-point and color-map-size fields through JNI. Every accessor and constructor goes through
 * the one static member table, using keys that combine the Java name and its JNI type signature.
 * Field reads always query the live Java object. The constructors copy managed arrays into Java
 * arrays, create the Java object in two steps, then copy the arrays back and release the local
 * references.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;


using Java.Lang;

using Java.Interop;
using Object = Java.Lang.Object;


namespace Android.Gms.Maps.Utils.HeatMaps
{
    [Register("com/google/maps/android/heatmaps/Gradient", DoNotGenerateAcw = true)]
    public class Gradient : global::Java.Lang.Object
    {
        /// <summary>
        /// This static table is shared by every instance; it resolves the Java class from its JNI
        /// name and binds it to this managed type.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/google/maps/android/heatmaps/Gradient", typeof(Gradient));

        [Register("mColorMapSize")]
        public int MColorMapSize
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("mColorMapSize.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("mColorMapSize.I", this, value);
            }
        }

        [Register("mColors")]
        public IList<int> MColors
        {
            get
            {
                var __v = _members.InstanceFields.GetObjectValue("mColors.[I", this);
                // The "[I" signature means int array; passing TransferLocalRef gives the returned
                // wrapper ownership of the local reference, so it is not deleted here.
                return global::Android.Runtime.JavaArray<int>.FromJniHandle(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // The list is copied into a new Java array held by a local reference; the finally
                // block deletes that reference even if storing the field throws, while the Java
                // field keeps the array itself reachable.
                IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("mColors.[I", this, new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        [Register("mStartPoints")]
        public IList<float> MStartPoints
        {
            get
            {
                // Same pattern as the colors field, but "[F" marks a float array.
                var __v = _members.InstanceFields.GetObjectValue("mStartPoints.[F", this);
                return global::Android.Runtime.JavaArray<float>.FromJniHandle(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = global::Android.Runtime.JavaArray<float>.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("mStartPoints.[F", this, new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when a Java object already exists; transfer states whether this wrapper takes over
        /// the reference it is given.
        /// </summary>
        protected Gradient(IntPtr javaReference, JniHandleOwnership transfer)
              : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "([I[F)V", "")]
        public unsafe Gradient(int[] colors, float[] startPoints)
               : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java object is already bound to this instance, so creating
            // another would orphan it.
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_colors = JNIEnv.NewArray(colors);

            IntPtr native_startPoints = JNIEnv.NewArray(startPoints);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_colors);
                __args[1] = new JniArgumentValue(native_startPoints);
                // Creation is split so a managed subclass, given by GetType(), has its handle
                // bound by SetHandle before FinishCreateInstance runs the Java constructor;
                // reversing these steps would leave the Java call without a bound peer.
                var __r = _members.InstanceMethods.StartCreateInstance(@"([I[F)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(@"([I[F)V", this, __args);
            }
            finally
            {
                // Each array is copied back from its Java copy, so any change the Java constructor
                // made reaches the caller's array; the null check skips the copy and the delete
                // when no array was passed.
                if (colors != null)
                {
                    JNIEnv.CopyArray(native_colors, colors);
                    JNIEnv.DeleteLocalRef(native_colors);
                }
                if (startPoints != null)
                {
                   
                    JNIEnv.CopyArray(native_startPoints,  startPoints);
                    JNIEnv.DeleteLocalRef(native_startPoints);
                }

                // These keep the managed arrays reachable until all the native calls above have
                // finished.
                GC.KeepAlive(colors);
                GC.KeepAlive(startPoints);
            }
        }


        /// <summary>
        /// Same flow as the two-argument constructor, with colorMapSize passed as a third, int,
        /// argument.
        /// </summary>
        [Register(".ctor", "([I[FI)V", "")]
        public unsafe Gradient(int[] colors, float[] startPoints, int colorMapSize)
              : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_colors = JNIEnv.NewArray(colors);

            IntPtr native_startPoints = JNIEnv.NewArray(startPoints);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_colors);
                __args[1] = new JniArgumentValue(native_startPoints);
                // A plain int needs no JNI reference, so the finally block has nothing to release
                // for it.
                __args[2] = new JniArgumentValue(colorMapSize);

                var __r = _members.InstanceMethods.StartCreateInstance(@"([I[FI)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(@"([I[FI)V", this, __args);
            }
            finally
            {
                if (colors != null)
                {
                    JNIEnv.CopyArray(native_colors, colors);
                    JNIEnv.DeleteLocalRef(native_colors);
                }
                if (startPoints != null)
                {

                    JNIEnv.CopyArray(native_startPoints, startPoints);
                    JNIEnv.DeleteLocalRef(native_startPoints);
                }

                GC.KeepAlive(colors);
                GC.KeepAlive(startPoints);
            }
        }

       
    }
}
