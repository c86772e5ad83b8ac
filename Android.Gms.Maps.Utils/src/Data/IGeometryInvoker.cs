/*
 * Lets managed code use a Java object that implements com.google.maps.android.data.Geometry, and
 * lets Java call a managed implementation through the static callback handlers. The constructor
 * checks the handle's class, then keeps a global reference to the object's runtime class. The
 * getters look up their method IDs on that class once, then call through JNI and take over the
 * returned local references. Dispose releases the class reference before base disposal.
 */
using Android.Runtime;
using Java.Lang;
using System;

namespace Android.Gms.Maps.Utils.Data
{
    [Register("com/google/maps/android/data/Geometry", DoNotGenerateAcw = true)]
    internal class IGeometryInvoker : Java.Lang.Object, IGeometry
    {
        private IntPtr class_ref;
        private static Delegate cb_getGeometryObject;
        private IntPtr id_getGeometryObject;
        private static Delegate cb_getGeometryType;
        private IntPtr id_getGeometryType;

        private static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => class_ref;

        protected override Type ThresholdType => _members.ManagedPeerType;

        public static IGeometry GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IGeometry>(handle, transfer);
        }

        private static IntPtr Validate(IntPtr handle)
        {
            // Validate runs inside the base-constructor call, so a handle of the wrong Java type
            // throws InvalidCastException before any peer is set up.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                    JNIEnv.GetClassNameFromInstance(handle), "com.google.maps.android.data.Geometry"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            // Zeroing the field means a second Dispose skips DeleteGlobalRef instead of freeing
            // the same reference twice.
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IGeometryInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // The class reference is promoted to a global one so that it stays valid after the
            // current JNI frame. The local reference is then deleted so it does not use up a slot
            // in the local reference table.
            IntPtr local_ref = JNIEnv.GetObjectClass(this.Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        private static Delegate GetGetGeometryObjectHandler()
        {
            // The delegate is built on first request and stored in a static field, so later
            // requests return the same delegate.
            if (cb_getGeometryObject == null)
                cb_getGeometryObject = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetGeometryObject);
            return cb_getGeometryObject;
        }

        private static IntPtr n_GetGeometryObject(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer leaves ownership of native__this with Java. The managed result is
            // handed back to Java as a new local handle.
            return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<IGeometry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GeometryObject);
        }

        public Java.Lang.Object GeometryObject
        {
            get
            {
                // Method ID is looked up on the instance's concrete class, then cached per
                // instance.
                if (id_getGeometryObject == IntPtr.Zero)
                    id_getGeometryObject = JNIEnv.GetMethodID(class_ref, "getGeometryObject", "()Ljava/lang/Object;");
                // TransferLocalRef makes the wrapper responsible for the local reference returned
                // by the call.
                return Java.Lang.Object.GetObject<Java.Lang.Object>(JNIEnv.CallObjectMethod(this.Handle, id_getGeometryObject), JniHandleOwnership.TransferLocalRef);
            }
        }

        private static Delegate GetGetGeometryTypeHandler()
        {
            if (cb_getGeometryType == null)
                cb_getGeometryType = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetGeometryType);
            return cb_getGeometryType;
        }

        private static IntPtr n_GetGeometryType(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(Java.Lang.Object.GetObject<IGeometry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GeometryType);
        }

        public string GeometryType
        {
            get
            {
                if (id_getGeometryType == IntPtr.Zero)
                    id_getGeometryType = JNIEnv.GetMethodID(class_ref, "getGeometryType", "()Ljava/lang/String;");
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(this.Handle, id_getGeometryType), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Maps the Java type name to this class. Validate's java_class_ref reads its class handle
        /// from here.
        /// </summary>
        private static readonly Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers("com/google/maps/android/data/Geometry", typeof(IGeometryInvoker));
    }
}
