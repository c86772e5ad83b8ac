/*
 * Binds a Java map-data feature class and a Java polygon interface to .NET through JNI, so calls
 * can run in both directions. Feature forwards each member to Java through one static member
 * table, _members, keyed by name-plus-signature strings. Each overridable Java method also has a
 * static n_ callback and a lazily built delegate, so Java can call back into a managed subclass.
 * IDataPolygonInvoker wraps a Java object known only through its interface: it checks the class,
 * keeps a global reference to it, and resolves method IDs on first use. Strings and maps are
 * turned into JNI local references, which are deleted in finally blocks after each call.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Data
{
	/// <summary>
	/// Managed peer of the Java Feature class; every instance and static call goes through
	/// _members, whose static initializer runs before any member here can be used.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/maps/android/data/Feature", DoNotGenerateAcw=true)]
	public class Feature : global::Java.Util.Observable {
		/// <summary>
		/// One cached delegate per overridable Java method; each stays null until its Get...Handler
		/// method first runs, and is then reused for every later registration.
		/// </summary>
		static Delegate cb_getGeometry;
		static Delegate cb_hasGeometry;
		static Delegate cb_hasProperties;
		static Delegate cb_getId;
		static Delegate cb_getProperties;
		static Delegate cb_getPropertyKeys;
		static Delegate cb_getProperty_Ljava_lang_String_;
		static Delegate cb_hasProperty_Ljava_lang_String_;
		static Delegate cb_removeProperty_Ljava_lang_String_;
		static Delegate cb_setGeometry_Lcom_google_maps_android_data_Geometry_;
		static Delegate cb_setProperty_Ljava_lang_String_Ljava_lang_String_;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Feature']/field[@name='mId']"
		[global::Android.Runtime.Register ("mId")]
		protected string MId {
			// Reads the Java field through _members by its name and type signature; the returned
			// local reference is given to GetString with TransferLocalRef, so it is freed once the
			// text is copied into a .NET string.
			get {
				const string __id = "mId.Ljava/lang/String;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mId.Ljava/lang/String;";

				// The new Java string is a local reference deleted in finally even if SetValue
				// throws; once stored, the Java field holds its own reference, so deleting the
				// local one does not clear the field.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Handle of the Java class as resolved and cached by _members, exposed internally for
		/// other binding code that needs the class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
			// managed type this binding level stands for.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer states whether this wrapper takes over the
		/// handle or only borrows it.
		/// </summary>
		protected Feature (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Lcom/google/maps/android/data/Geometry;Ljava/lang/String;Ljava/util/Map;)V", "")]
		public unsafe Feature (IGeometry featureGeometry, string id, IDictionary<string, string> properties) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/google/maps/android/data/Geometry;Ljava/lang/String;Ljava/util/Map;)V";

			// A non-zero handle here means a Java instance already exists for this peer, so a
			// second one must not be constructed.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Both conversions create local references that the finally block frees; a null
			// geometry is passed as a zero handle, which Java receives as null.
			IntPtr native_id = JNIEnv.NewString (id);
			IntPtr native_properties = JavaDictionary<string, string>.ToLocalJniHandle (properties);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((featureGeometry == null) ? IntPtr.Zero : ((global::Java.Lang.Object) featureGeometry).Handle);
				__args [1] = new JniArgumentValue (native_id);
				__args [2] = new JniArgumentValue (native_properties);
				// Passing this.GetType() lets a managed subclass get its own Java class instance;
				// the handle is attached between the start and finish calls so the peer already
				// owns the new Java object when the Java constructor runs inside
				// FinishCreateInstance.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// KeepAlive holds the geometry and dictionary reachable until after the JNI call
				// has used their handles, so the GC cannot collect them partway through
				// construction.
				JNIEnv.DeleteLocalRef (native_id);
				JNIEnv.DeleteLocalRef (native_properties);
				global::System.GC.KeepAlive (featureGeometry);
				global::System.GC.KeepAlive (properties);
			}
		}

		/// <summary>
		/// Named in the Register attribute of Geometry; the runtime calls it when it registers
		/// native methods for a managed subclass, and it builds the delegate once and caches it.
		/// </summary>
		static Delegate GetGetGeometryHandler ()
		{
			if (cb_getGeometry == null)
				cb_getGeometry = JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PP_L) n_GetGeometry);
			return cb_getGeometry;
		}

		/// <summary>
		/// Java-to-managed entry point: finds the peer with DoNotTransfer because JNI still owns
		/// native__this, reads the possibly overridden managed property, and returns a new local
		/// reference for Java to take.
		/// </summary>
		static IntPtr n_GetGeometry (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Feature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Geometry);
		}

		public virtual unsafe IGeometry Geometry {
			[global::Android.Runtime.Register ("getGeometry", "()Lcom/google/maps/android/data/Geometry;", "GetGetGeometryHandler")]
			get {
				const string __id = "getGeometry.()Lcom/google/maps/android/data/Geometry;";
				// Calls getGeometry on the Java object with no arguments; the result's local
				// reference is handed to the wrapper with TransferLocalRef, so no explicit delete
				// is needed.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<IGeometry> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetHasGeometryHandler ()
		{
			if (cb_hasGeometry == null)
				cb_hasGeometry = JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PP_Z) n_HasGeometry);
			return cb_hasGeometry;
		}

		/// <summary>
		/// Returns the managed value directly, because a JNI boolean needs no reference handling.
		/// </summary>
		static bool n_HasGeometry (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Feature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasGeometry;
		}

		public virtual unsafe bool HasGeometry {
			[global::Android.Runtime.Register ("hasGeometry", "()Z", "GetHasGeometryHandler")]
			get {
				const string __id = "hasGeometry.()Z";
				// A boolean result creates no JNI reference, so this getter has no cleanup step,
				// unlike the object-returning ones.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate GetHasPropertiesHandler ()
		{
			if (cb_hasProperties == null)
				cb_hasProperties = JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PP_Z) n_HasProperties);
			return cb_hasProperties;
		}

		static bool n_HasProperties (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Feature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasProperties;
		}

		public virtual unsafe bool HasProperties {
			[global::Android.Runtime.Register ("hasProperties", "()Z", "GetHasPropertiesHandler")]
			get {
				const string __id = "hasProperties.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PP_L) n_GetId);
			return cb_getId;
		}

		static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Feature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Id is turned into a fresh Java string whose local reference passes to
			// the Java caller.
			return JNIEnv.NewString (__this.Id);
		}

		public virtual unsafe string Id {
			[global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
			get {
				const string __id = "getId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java string's local reference is consumed by GetString, which copies it into
				// a .NET string and frees the reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetPropertiesHandler ()
		{
			if (cb_getProperties == null)
				cb_getProperties = JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PP_L) n_GetProperties);
			return cb_getProperties;
		}

		/// <summary>
		/// Same callback pattern as n_GetGeometry, but it passes back the Java Iterable peer from
		/// the managed Properties override.
		/// </summary>
		static IntPtr n_GetProperties (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Feature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Properties);
		}

		public virtual unsafe global::Java.Lang.IIterable Properties {
			[global::Android.Runtime.Register ("getProperties", "()Ljava/lang/Iterable;", "GetGetPropertiesHandler")]
			get {
				// The result stays a Java Iterable wrapper rather than being turned into a .NET
				// collection, so callers walk it through the Java iteration interfaces.
				const string __id = "getProperties.()Ljava/lang/Iterable;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetPropertyKeysHandler ()
		{
			if (cb_getPropertyKeys == null)
				cb_getPropertyKeys = JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PP_L) n_GetPropertyKeys);
			return cb_getPropertyKeys;
		}

		static IntPtr n_GetPropertyKeys (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Feature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PropertyKeys);
		}

		/// <summary>
		/// Like Properties, the keys come back as a Java Iterable wrapper built from the returned
		/// local reference.
		/// </summary>
		public virtual unsafe global::Java.Lang.IIterable PropertyKeys {
			[global::Android.Runtime.Register ("getPropertyKeys", "()Ljava/lang/Iterable;", "GetGetPropertyKeysHandler")]
			get {
				const string __id = "getPropertyKeys.()Ljava/lang/Iterable;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetProperty_Ljava_lang_String_Handler ()
		{
			if (cb_getProperty_Ljava_lang_String_ == null)
				cb_getProperty_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PPL_L) n_GetProperty_Ljava_lang_String_);
			return cb_getProperty_Ljava_lang_String_;
		}

		/// <summary>
		/// Parameter references belong to the JNI frame, so the key is read with DoNotTransfer; the
		/// managed result string becomes a new local reference returned to Java.
		/// </summary>
		static IntPtr n_GetProperty_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_property)
		{
			var __this = global::Java.Lang.Object.GetObject<Feature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var property = JNIEnv.GetString (native_property, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetProperty (property));
		}

		[global::Android.Runtime.Register ("getProperty", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetProperty_Ljava_lang_String_Handler")]
		public virtual unsafe string GetProperty (string property)
		{
			const string __id = "getProperty.(Ljava/lang/String;)Ljava/lang/String;";
			// One Java string is created for the key and passed as the only argument; for
			// GetProperty("name") the Java call receives that string and its result is copied back
			// as a .NET string.
			IntPtr native_property = JNIEnv.NewString (property);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_property);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether the call returns or throws, so the key's local reference is never
				// left behind.
				JNIEnv.DeleteLocalRef (native_property);
			}
		}

		static Delegate GetHasProperty_Ljava_lang_String_Handler ()
		{
			if (cb_hasProperty_Ljava_lang_String_ == null)
				cb_hasProperty_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PPL_Z) n_HasProperty_Ljava_lang_String_);
			return cb_hasProperty_Ljava_lang_String_;
		}

		/// <summary>
		/// Bridges a Java call into the managed HasProperty, which may be overridden; the boolean
		/// returns as-is.
		/// </summary>
		static bool n_HasProperty_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_property)
		{
			var __this = global::Java.Lang.Object.GetObject<Feature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var property = JNIEnv.GetString (native_property, JniHandleOwnership.DoNotTransfer);
			return __this.HasProperty (property);
		}

		[global::Android.Runtime.Register ("hasProperty", "(Ljava/lang/String;)Z", "GetHasProperty_Ljava_lang_String_Handler")]
		public virtual unsafe bool HasProperty (string property)
		{
			const string __id = "hasProperty.(Ljava/lang/String;)Z";
			// Same key marshaling as GetProperty, but the boolean result needs no conversion or
			// cleanup.
			IntPtr native_property = JNIEnv.NewString (property);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_property);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_property);
			}
		}

		static Delegate GetRemoveProperty_Ljava_lang_String_Handler ()
		{
			if (cb_removeProperty_Ljava_lang_String_ == null)
				cb_removeProperty_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PPL_L) n_RemoveProperty_Ljava_lang_String_);
			return cb_removeProperty_Ljava_lang_String_;
		}

		static IntPtr n_RemoveProperty_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_property)
		{
			var __this = global::Java.Lang.Object.GetObject<Feature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var property = JNIEnv.GetString (native_property, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.RemoveProperty (property));
		}

		/// <summary>
		/// Protected, so outside code reaches it only through subclasses or the Java callback
		/// above; it returns the string the Java removeProperty call yields, copied back into .NET.
		/// </summary>
		[global::Android.Runtime.Register ("removeProperty", "(Ljava/lang/String;)Ljava/lang/String;", "GetRemoveProperty_Ljava_lang_String_Handler")]
		protected virtual unsafe string RemoveProperty (string property)
		{
			const string __id = "removeProperty.(Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_property = JNIEnv.NewString (property);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_property);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_property);
			}
		}

		static Delegate GetSetGeometry_Lcom_google_maps_android_data_Geometry_Handler ()
		{
			if (cb_setGeometry_Lcom_google_maps_android_data_Geometry_ == null)
				cb_setGeometry_Lcom_google_maps_android_data_Geometry_ = JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PPL_V) n_SetGeometry_Lcom_google_maps_android_data_Geometry_);
			return cb_setGeometry_Lcom_google_maps_android_data_Geometry_;
		}

		/// <summary>
		/// Wraps the incoming geometry handle without taking ownership, then calls the managed
		/// SetGeometry; nothing is returned because the Java method is void.
		/// </summary>
		static void n_SetGeometry_Lcom_google_maps_android_data_Geometry_ (IntPtr jnienv, IntPtr native__this, IntPtr native_geometry)
		{
			var __this = global::Java.Lang.Object.GetObject<Feature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var geometry = global::Java.Lang.Object.GetObject<IGeometry> (native_geometry, JniHandleOwnership.DoNotTransfer);
			__this.SetGeometry (geometry);
		}

		[global::Android.Runtime.Register ("setGeometry", "(Lcom/google/maps/android/data/Geometry;)V", "GetSetGeometry_Lcom_google_maps_android_data_Geometry_Handler")]
		protected virtual unsafe void SetGeometry (IGeometry geometry)
		{
			// No local references are created here because the geometry already has a handle; the
			// finally block only keeps it alive for the call, and null is passed as a zero handle.
			const string __id = "setGeometry.(Lcom/google/maps/android/data/Geometry;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((geometry == null) ? IntPtr.Zero : ((global::Java.Lang.Object) geometry).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (geometry);
			}
		}

		static Delegate GetSetProperty_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setProperty_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setProperty_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PPLL_L) n_SetProperty_Ljava_lang_String_Ljava_lang_String_);
			return cb_setProperty_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both string arguments are borrowed with DoNotTransfer; the managed result is turned into
		/// a new Java string for the caller.
		/// </summary>
		static IntPtr n_SetProperty_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_property, IntPtr native_propertyValue)
		{
			var __this = global::Java.Lang.Object.GetObject<Feature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var property = JNIEnv.GetString (native_property, JniHandleOwnership.DoNotTransfer);
			var propertyValue = JNIEnv.GetString (native_propertyValue, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SetProperty (property, propertyValue));
		}

		[global::Android.Runtime.Register ("setProperty", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetSetProperty_Ljava_lang_String_Ljava_lang_String_Handler")]
		protected virtual unsafe string SetProperty (string property, string propertyValue)
		{
			const string __id = "setProperty.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
			// Key and value become two local references, placed in the argument array in signature
			// order (key, then value) and both deleted in finally.
			IntPtr native_property = JNIEnv.NewString (property);
			IntPtr native_propertyValue = JNIEnv.NewString (propertyValue);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_property);
				__args [1] = new JniArgumentValue (native_propertyValue);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_property);
				JNIEnv.DeleteLocalRef (native_propertyValue);
			}
		}

		/// <summary>
		/// Shared by all Feature instances; it resolves and caches the Java class and the method
		/// and field IDs named by the __id strings above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/data/Feature", typeof (Feature));
	}

	/// <summary>
	/// Wraps any Java object known only as DataPolygon; unlike Feature it calls JNIEnv directly
	/// with method IDs cached per instance and resolved against the wrapped object's own class.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/maps/android/data/DataPolygon", DoNotGenerateAcw=true)]
	internal class IDataPolygonInvoker : global::Java.Lang.Object, IDataPolygon, IGeometry {
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not the interface class;
		/// created in the constructor and released in Dispose.
		/// </summary>
		IntPtr class_ref;
		static Delegate cb_getInnerBoundaryCoordinates;
		/// <summary>
		/// Each id_ field stays zero until its property is first read, then holds the method ID
		/// looked up against class_ref.
		/// </summary>
		IntPtr id_getInnerBoundaryCoordinates;
		static Delegate cb_getOuterBoundaryCoordinates;
		IntPtr id_getOuterBoundaryCoordinates;
		static Delegate cb_getGeometryObject;
		IntPtr id_getGeometryObject;
		static Delegate cb_getGeometryType;
		IntPtr id_getGeometryType;

		/// <summary>
		/// The interface class itself, used only to check instances in Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the wrapped object's actual class rather than the interface class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed peer for a handle, typed as the interface, without needing a
		/// concrete binding type.
		/// </summary>
		public static IDataPolygon GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDataPolygon> (handle, transfer);
		}

		/// <summary>
		/// Runs as an argument to the base constructor, so a handle that does not implement
		/// DataPolygon is rejected before the wrapper takes it; the exception message names the
		/// object's real Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.maps.android.data.DataPolygon"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after the delete makes a second Dispose skip it; method IDs are not
		/// references, so they need no release before the base frees the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDataPolygonInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that would not outlive the current JNI
			// frame, so it is promoted to a global reference and the local one is deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate GetGetInnerBoundaryCoordinatesHandler ()
		{
			if (cb_getInnerBoundaryCoordinates == null)
				cb_getInnerBoundaryCoordinates = JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PP_L) n_GetInnerBoundaryCoordinates);
			return cb_getInnerBoundaryCoordinates;
		}

		static IntPtr n_GetInnerBoundaryCoordinates (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IDataPolygon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the nested managed list into a Java List of Lists and returns a new local
			// reference for the Java caller.
			return JavaList<IList<global::Android.Gms.Maps.Model.LatLng>>.ToLocalJniHandle (__this.InnerBoundaryCoordinates);
		}

		public IList<IList<global::Android.Gms.Maps.Model.LatLng>> InnerBoundaryCoordinates {
			get {
				// The method ID is looked up only on the first read; later reads reuse it.
				if (id_getInnerBoundaryCoordinates == IntPtr.Zero)
					id_getInnerBoundaryCoordinates = JNIEnv.GetMethodID (class_ref, "getInnerBoundaryCoordinates", "()Ljava/util/List;");
				// The result is one list per inner boundary, each a list of LatLng; FromJniHandle
				// takes over the returned local reference.
				return JavaList<IList<global::Android.Gms.Maps.Model.LatLng>>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getInnerBoundaryCoordinates), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetOuterBoundaryCoordinatesHandler ()
		{
			if (cb_getOuterBoundaryCoordinates == null)
				cb_getOuterBoundaryCoordinates = JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PP_L) n_GetOuterBoundaryCoordinates);
			return cb_getOuterBoundaryCoordinates;
		}

		static IntPtr n_GetOuterBoundaryCoordinates (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IDataPolygon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (__this.OuterBoundaryCoordinates);
		}

		public IList<global::Android.Gms.Maps.Model.LatLng> OuterBoundaryCoordinates {
			get {
				if (id_getOuterBoundaryCoordinates == IntPtr.Zero)
					id_getOuterBoundaryCoordinates = JNIEnv.GetMethodID (class_ref, "getOuterBoundaryCoordinates", "()Ljava/util/List;");
				// Same lazy ID lookup as the inner boundaries, but the result is one flat list of
				// LatLng.
				return JavaList<global::Android.Gms.Maps.Model.LatLng>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getOuterBoundaryCoordinates), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetGeometryObjectHandler ()
		{
			if (cb_getGeometryObject == null)
				cb_getGeometryObject = JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PP_L) n_GetGeometryObject);
			return cb_getGeometryObject;
		}

		static IntPtr n_GetGeometryObject (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IDataPolygon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The cast selects the IGeometry member, because the value is read through the
			// IDataPolygon type.
			return JNIEnv.ToLocalJniHandle (((IGeometry) __this).GeometryObject);
		}

		public global::Java.Lang.Object GeometryObject {
			get {
				if (id_getGeometryObject == IntPtr.Zero)
					id_getGeometryObject = JNIEnv.GetMethodID (class_ref, "getGeometryObject", "()Ljava/lang/Object;");
				// Returns the geometry as a plain Java object; its concrete type depends on the
				// Java implementation.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getGeometryObject), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetGeometryTypeHandler ()
		{
			if (cb_getGeometryType == null)
				cb_getGeometryType = JNINativeWrapper.CreateDelegate ((global::_JniMarshal_PP_L) n_GetGeometryType);
			return cb_getGeometryType;
		}

		static IntPtr n_GetGeometryType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IDataPolygon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (((IGeometry) __this).GeometryType);
		}

		public string GeometryType {
			get {
				if (id_getGeometryType == IntPtr.Zero)
					id_getGeometryType = JNIEnv.GetMethodID (class_ref, "getGeometryType", "()Ljava/lang/String;");
				// The returned Java string is copied into .NET and its local reference freed by
				// TransferLocalRef.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getGeometryType), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Keyed to the DataPolygon interface; it serves java_class_ref and JniPeerMembers, while
		/// calls use the per-instance class_ref.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/data/DataPolygon", typeof (IDataPolygonInvoker));
	}
}
