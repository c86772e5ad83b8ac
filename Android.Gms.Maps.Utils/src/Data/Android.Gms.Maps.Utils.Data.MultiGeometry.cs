/*
 * Exposes a Java geometry made of other geometries to managed code as an IGeometry whose type
 * string can be both read and set. Managed code calls Java through the static member cache, keyed
 * by JNI name and signature. Java calls on managed subclasses come back through the n_ callbacks,
 * and each callback delegate is built once, on first request. The constructor copies a managed
 * list of IGeometry into a temporary Java list for the Java constructor and frees that reference
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Data {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='MultiGeometry']"
	[global::Android.Runtime.Register ("com/google/maps/android/data/MultiGeometry", DoNotGenerateAcw=true)]
	public class MultiGeometry : global::Java.Lang.Object, global::Android.Gms.Maps.Utils.Data.IGeometry {

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/google/maps/android/data/MultiGeometry", typeof (MultiGeometry));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// The runtime uses this to wrap an existing Java object; transfer says whether this
		/// wrapper owns the reference or only borrows it.
		/// </summary>
		protected MultiGeometry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_getGeometryObject;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate on first use and keeps it in cb_getGeometryObject for
		/// later registrations.
		/// </summary>
		static Delegate GetGetGeometryObjectHandler ()
		{
			if (cb_getGeometryObject == null)
				cb_getGeometryObject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGeometryObject);
			return cb_getGeometryObject;
		}

		static IntPtr n_GetGeometryObject (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.MultiGeometry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference for Java to take; the property is read virtually, so a
			// managed override answers.
			return JNIEnv.ToLocalJniHandle (__this.GeometryObject);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Object GeometryObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='MultiGeometry']/method[@name='getGeometryObject' and count(parameter)=0]"
			[Register ("getGeometryObject", "()Ljava/lang/Object;", "GetGetGeometryObjectHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getGeometryObject.()Ljava/lang/Object;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getGeometryType;
#pragma warning disable 0169
		static Delegate GetGetGeometryTypeHandler ()
		{
			if (cb_getGeometryType == null)
				cb_getGeometryType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGeometryType);
			return cb_getGeometryType;
		}

		static IntPtr n_GetGeometryType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.MultiGeometry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString builds a new Java string from the managed value, and Java receives it as
			// the return value.
			return JNIEnv.NewString (__this.GeometryType);
		}
#pragma warning restore 0169

		static Delegate? cb_setGeometryType_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetGeometryType_Ljava_lang_String_Handler ()
		{
			if (cb_setGeometryType_Ljava_lang_String_ == null)
				cb_setGeometryType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGeometryType_Ljava_lang_String_);
			return cb_setGeometryType_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls setGeometryType on a managed subclass; the string is read without
		/// taking ownership, because the Java caller still holds it, and is then passed to the
		/// virtual setter.
		/// </summary>
		static void n_SetGeometryType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.MultiGeometry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer);
			__this.GeometryType = type;
		}
#pragma warning restore 0169

		public virtual unsafe string? GeometryType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='MultiGeometry']/method[@name='getGeometryType' and count(parameter)=0]"
			[Register ("getGeometryType", "()Ljava/lang/String;", "GetGetGeometryTypeHandler")]
			get {
				// GetString copies the returned Java string into a managed string and releases the
				// local reference; the result may be null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getGeometryType.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='MultiGeometry']/method[@name='setGeometryType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setGeometryType", "(Ljava/lang/String;)V", "GetSetGeometryType_Ljava_lang_String_Handler")]
			set {
				// A new local Java string carries the argument, and it is deleted in finally even
				// if the Java call throws, so no set leaves a reference behind.
				IntPtr native_type = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_type);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setGeometryType.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_type);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='MultiGeometry']/constructor[@name='MultiGeometry' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.google.maps.android.data.IGeometry&gt;']]"
		[Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe MultiGeometry (global::System.Collections.Generic.IList<global::Android.Gms.Maps.Utils.Data.IGeometry>? geometries) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so a non-zero handle means a Java peer
			// is already bound, and construction must not run again.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed geometries into a new Java list, returned as a local reference
			// this constructor must free.
			IntPtr native_geometries = global::Android.Runtime.JavaList<global::Android.Gms.Maps.Utils.Data.IGeometry>.ToLocalJniHandle (geometries);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_geometries);
				// Start creates the Java object for the runtime type, SetHandle attaches it, and
				// Finish runs the constructor with the same arguments, so the list must outlive
				// both calls.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;)V", this, __args);
			} finally {
				// Runs whether or not construction succeeded; KeepAlive keeps geometries reachable
				// until the Java side has used the list.
				JNIEnv.DeleteLocalRef (native_geometries);
				GC.KeepAlive (geometries);
			}
		}

		// Explicit interface property implementations
		Java.Lang.Object global::Android.Gms.Maps.Utils.Data.IGeometry.GeometryObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='MultiGeometry']/method[@name='getGeometryObject' and count(parameter)=0]"
			[Register ("getGeometryObject", "()Ljava/lang/Object;", "GetGetGeometryObjectHandler:Android.Gms.Maps.Utils.Data.IGeometryInvoker, GoogleMapsUtils")]
			get => (Java.Lang.Object)(object)GeometryObject;
		}
	}
}
