/*
 * Wraps the Java KmlRenderer object so managed code can read its ground overlays and nested
 * containers, ask whether nested containers exist, and add or remove its layer on the map. Each
 * bound member works in two directions through the shared static _members table. The public
 * property or method calls the Java method, looked up by a JNI name-and-signature string. The
 * static n_ method is the entry Java uses when a managed subclass overrides that member; the
 * Get...Handler named in its Register attribute builds that delegate once and caches it. Object
 * results arrive as local references whose ownership passes to the returned wrapper.
 */
using System;
using Android.Runtime; 
using Java.Interop;

namespace Android.Gms.Maps.Utils.Data.Kml
{
	/// <summary>
	/// DoNotGenerateAcw stops the build from producing a Java wrapper class for this type, because
	/// the Java class it binds already exists.
	/// </summary>
	[Register("com/google/maps/android/data/kml/KmlRenderer", DoNotGenerateAcw=true)]
	public class KmlRenderer : global::Android.Gms.Maps.Utils.Data.Renderer {

		/// <summary>
		/// Binds the JNI class name to this managed type; every invocation below, class_ref and
		/// both threshold members read from this one shared instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/data/kml/KmlRenderer", typeof (KmlRenderer));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the passed reference or leaves it with the caller.
		/// </summary>
		protected KmlRenderer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getGroundOverlays; stays null until the
		/// handler below first runs.
		/// </summary>
		static Delegate? cb_getGroundOverlays;
#pragma warning disable 0169
		static Delegate GetGetGroundOverlaysHandler()
		{
			// Built only on the first request; later requests return the same delegate instance.
			if (cb_getGroundOverlays is null)
				cb_getGroundOverlays = JNINativeWrapper.CreateDelegate((global::_JniMarshal_PP_L) n_GetGroundOverlays);
			return cb_getGroundOverlays;
		}

		/// <summary>
		/// Runs when Java calls getGroundOverlays on an object backed by a managed subclass. It
		/// finds the managed peer without taking ownership of native__this and returns a new local
		/// reference to the result, which JNI frees when the native call returns.
		/// </summary>
		static IntPtr n_GetGroundOverlays (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GroundOverlays);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.IIterable? GroundOverlays {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlRenderer']/method[@name='getGroundOverlays' and count(parameter)=0]"
			[Register ("getGroundOverlays", "()Ljava/lang/Iterable;", "GetGetGroundOverlaysHandler")]
			get {
				// Method name plus JNI signature; the peer members use this string to resolve and
				// reuse the Java method ID, so it must match the Register attribute above.
				const string __id = "getGroundOverlays.()Ljava/lang/Iterable;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// owns it; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_hasNestedContainers;
#pragma warning disable 0169
		static Delegate GetHasNestedContainersHandler()
		{
			if (cb_hasNestedContainers is null)
				cb_hasNestedContainers = JNINativeWrapper.CreateDelegate((global::_JniMarshal_PP_Z) n_HasNestedContainers);
			return cb_hasNestedContainers;
		}

		static bool n_HasNestedContainers (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HasNestedContainers;
		}
#pragma warning restore 0169

		public virtual unsafe bool HasNestedContainers {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlRenderer']/method[@name='hasNestedContainers' and count(parameter)=0]"
			[Register ("hasNestedContainers", "()Z", "GetHasNestedContainersHandler")]
			get {
				const string __id = "hasNestedContainers.()Z";
				// A Java boolean maps straight to bool, so there is no reference to wrap or
				// release here.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getNestedContainers;
#pragma warning disable 0169
		static Delegate GetGetNestedContainersHandler()
		{
			if (cb_getNestedContainers is null)
				cb_getNestedContainers = JNINativeWrapper.CreateDelegate((global::_JniMarshal_PP_L) n_GetNestedContainers);
			return cb_getNestedContainers;
		}

		static IntPtr n_GetNestedContainers (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.NestedContainers);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.IIterable? NestedContainers {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlRenderer']/method[@name='getNestedContainers' and count(parameter)=0]"
			[Register ("getNestedContainers", "()Ljava/lang/Iterable;", "GetGetNestedContainersHandler")]
			get {
				const string __id = "getNestedContainers.()Ljava/lang/Iterable;";
				// Same path as GroundOverlays: the Java Iterable is wrapped as IIterable, not
				// copied into a managed collection.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_addLayerToMap;
#pragma warning disable 0169
		static Delegate GetAddLayerToMapHandler()
		{
			if (cb_addLayerToMap is null)
				cb_addLayerToMap = JNINativeWrapper.CreateDelegate((global::_JniMarshal_PP_V) n_AddLayerToMap);
			return cb_addLayerToMap;
		}

		/// <summary>
		/// Lets Java reach an overriding AddLayerToMap in a managed subclass; there is no return
		/// value to marshal.
		/// </summary>
		static void n_AddLayerToMap (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AddLayerToMap ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlRenderer']/method[@name='addLayerToMap' and count(parameter)=0]"
		[Register ("addLayerToMap", "()V", "GetAddLayerToMapHandler")]
		public virtual unsafe void AddLayerToMap ()
		{
			const string __id = "addLayerToMap.()V";
			// The Java method takes no arguments, so the argument pointer is null.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_removeLayerFromMap;
#pragma warning disable 0169
		static Delegate GetRemoveLayerFromMapHandler()
		{
			if (cb_removeLayerFromMap is null)
				cb_removeLayerFromMap = JNINativeWrapper.CreateDelegate((global::_JniMarshal_PP_V) n_RemoveLayerFromMap);
			return cb_removeLayerFromMap;
		}

		static void n_RemoveLayerFromMap (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveLayerFromMap ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlRenderer']/method[@name='removeLayerFromMap' and count(parameter)=0]"
		[Register ("removeLayerFromMap", "()V", "GetRemoveLayerFromMapHandler")]
		public virtual unsafe void RemoveLayerFromMap ()
		{
			const string __id = "removeLayerFromMap.()V";
			// Same argument-free void call shape as AddLayerToMap, aimed at removeLayerFromMap.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}
}
