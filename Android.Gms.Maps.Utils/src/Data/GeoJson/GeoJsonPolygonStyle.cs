/*
 * Wraps a Java polygon-style object for managed code and routes calls both ways across JNI.
 * Managed-to-Java: each property accessor or method looks up a Java method by a "name.signature"
 * key in the shared `_members` table and invokes it on this object's Java peer. Java-to-managed:
 * each `[Register]` attribute names a handler factory whose delegate forwards a Java call to an
 * `n_*` static method. That method finds the managed peer and calls the virtual member, so a
 * managed subclass override runs when Java invokes the method. Every property is a get/set pair
 * over one Java getter and setter, except that `StrokePattern` also converts lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Data.GeoJson {

	/// <summary>
	/// `DoNotGenerateAcw = true` marks the Java class as already existing, so no Java callable
	/// wrapper is produced for this exact type; the string is the JNI class name all lookups below
	/// resolve against.
	/// </summary>
	[Register ("com/google/maps/android/data/geojson/GeoJsonPolygonStyle", DoNotGenerateAcw = true)]
	public class GeoJsonPolygonStyle : Style {

		/// <summary>
		/// Shared by every member of the class: it resolves the Java class once and caches method
		/// IDs keyed by the "name.signature" strings passed to `InstanceMethods`.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/data/geojson/GeoJsonPolygonStyle", typeof (GeoJsonPolygonStyle));

		/// <summary>
		/// Raw JNI class handle for use elsewhere in the assembly; it reads the same peer type that
		/// `_members` resolved, so no separate class lookup happens.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hidden from the debugger and IDE because it is runtime plumbing; it lets the base type
		/// reach this class's member table instead of its own.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Names this type's own Java class, so the runtime can decide when a call from a managed
		/// subclass must go straight to this class's Java method instead of dispatching virtually
		/// back into managed code and looping.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of `ThresholdClass`: if the instance's runtime type differs from
		/// this, it is a managed subclass and the nonvirtual path applies.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; `transfer` says whether
		/// this wrapper takes over the passed reference or must leave it to the caller.
		/// </summary>
		protected GeoJsonPolygonStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Passing `IntPtr.Zero` to the base leaves the wrapper without a peer, so the body must
		/// create the Java object itself.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe GeoJsonPolygonStyle () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be present when the Java side created the object first and is
			// activating this managed peer; creating a second Java object then would orphan one of
			// them.
			if (Handle != IntPtr.Zero)
				return;

			// Passes `GetType()` rather than this class so a managed subclass gets an instance of
			// its own Java peer class, keeping its overrides reachable from Java.
			var reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The new object arrives as a local reference; `TransferLocalRef` hands it to the
			// wrapper, which keeps a lasting reference and releases the local one.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor only after the handle is attached, so any callback made
			// during construction can already find this managed object.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached callback delegate; the handler below builds it on first request and returns the
		/// same instance afterwards, so it is created once per process.
		/// </summary>
		static Delegate cb_isClickable;
		static Delegate GetIsClickableHandler ()
		{
			if (cb_isClickable == null)
				cb_isClickable = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsClickable));
			return cb_isClickable;
		}

		/// <summary>
		/// Entry point for Java calls to `isClickable`: `DoNotTransfer` because the `this`
		/// reference belongs to the JNI frame, and reading `self.Clickable` dispatches to any
		/// managed override.
		/// </summary>
		static bool n_IsClickable (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<GeoJsonPolygonStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.Clickable;
		}

		static Delegate cb_setClickable_Z;
		static Delegate GetSetClickable_ZHandler ()
		{
			if (cb_setClickable_Z == null)
				cb_setClickable_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetClickable_Z));
			return cb_setClickable_Z;
		}

		/// <summary>
		/// The Java boolean arrives already marshalled to `bool` by the `_JniMarshal_PPZ_V`
		/// delegate shape, whose letters after the two pointers give argument and return types (Z
		/// boolean, V void).
		/// </summary>
		static void n_SetClickable_Z (IntPtr jnienv, IntPtr native__this, bool clickable)
		{
			var self = Java.Lang.Object.GetObject<GeoJsonPolygonStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.Clickable = clickable;
		}

		/// <summary>
		/// Every accessor here and below follows one pattern: the getter invokes the Java getter
		/// and returns its primitive unchanged, and the setter packs `value` into a one-slot
		/// argument block and invokes the Java setter.
		/// </summary>
		public virtual unsafe bool Clickable {
			[Register ("isClickable", "()Z", "GetIsClickableHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isClickable.()Z", this, null);
			}
			[Register ("setClickable", "(Z)V", "GetSetClickable_ZHandler")]
			set {
				// The argument block lives on the stack only for the duration of the call, which
				// is why the accessor is `unsafe`; no heap allocation is made per set.
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setClickable.(Z)V", this, args);
			}
		}

		static Delegate cb_getFillColor;
		static Delegate GetGetFillColorHandler ()
		{
			if (cb_getFillColor == null)
				cb_getFillColor = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetFillColor));
			return cb_getFillColor;
		}

		static int n_GetFillColor (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<GeoJsonPolygonStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.FillColor;
		}

		static Delegate cb_setFillColor_I;
		static Delegate GetSetFillColor_IHandler ()
		{
			if (cb_setFillColor_I == null)
				cb_setFillColor_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetFillColor_I));
			return cb_setFillColor_I;
		}

		static void n_SetFillColor_I (IntPtr jnienv, IntPtr native__this, int fillColor)
		{
			var self = Java.Lang.Object.GetObject<GeoJsonPolygonStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.FillColor = fillColor;
		}

		/// <summary>
		/// The int is passed through unmodified in both directions; any packing of colour channels
		/// is the caller's concern, not this wrapper's.
		/// </summary>
		public virtual unsafe int FillColor {
			[Register ("getFillColor", "()I", "GetGetFillColorHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getFillColor.()I", this, null);
			}
			[Register ("setFillColor", "(I)V", "GetSetFillColor_IHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setFillColor.(I)V", this, args);
			}
		}

		static Delegate cb_isGeodesic;
		static Delegate GetIsGeodesicHandler ()
		{
			if (cb_isGeodesic == null)
				cb_isGeodesic = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsGeodesic));
			return cb_isGeodesic;
		}

		static bool n_IsGeodesic (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<GeoJsonPolygonStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.Geodesic;
		}

		static Delegate cb_setGeodesic_Z;
		static Delegate GetSetGeodesic_ZHandler ()
		{
			if (cb_setGeodesic_Z == null)
				cb_setGeodesic_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetGeodesic_Z));
			return cb_setGeodesic_Z;
		}

		static void n_SetGeodesic_Z (IntPtr jnienv, IntPtr native__this, bool geodesic)
		{
			var self = Java.Lang.Object.GetObject<GeoJsonPolygonStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.Geodesic = geodesic;
		}

		/// <summary>
		/// Same boolean get/set shape as `Clickable`, keyed to `isGeodesic` and `setGeodesic` by
		/// their JNI signatures.
		/// </summary>
		public virtual unsafe bool Geodesic {
			[Register ("isGeodesic", "()Z", "GetIsGeodesicHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isGeodesic.()Z", this, null);
			}
			[Register ("setGeodesic", "(Z)V", "GetSetGeodesic_ZHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setGeodesic.(Z)V", this, args);
			}
		}

		static Delegate cb_getStrokeColor;
		static Delegate GetGetStrokeColorHandler ()
		{
			if (cb_getStrokeColor == null)
				cb_getStrokeColor = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetStrokeColor));
			return cb_getStrokeColor;
		}

		static int n_GetStrokeColor (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<GeoJsonPolygonStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.StrokeColor;
		}

		static Delegate cb_setStrokeColor_I;
		static Delegate GetSetStrokeColor_IHandler ()
		{
			if (cb_setStrokeColor_I == null)
				cb_setStrokeColor_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetStrokeColor_I));
			return cb_setStrokeColor_I;
		}

		static void n_SetStrokeColor_I (IntPtr jnienv, IntPtr native__this, int strokeColor)
		{
			var self = Java.Lang.Object.GetObject<GeoJsonPolygonStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.StrokeColor = strokeColor;
		}

		public virtual unsafe int StrokeColor {
			[Register ("getStrokeColor", "()I", "GetGetStrokeColorHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getStrokeColor.()I", this, null);
			}
			[Register ("setStrokeColor", "(I)V", "GetSetStrokeColor_IHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setStrokeColor.(I)V", this, args);
			}
		}

		static Delegate cb_getStrokeJointType;
		static Delegate GetGetStrokeJointTypeHandler ()
		{
			if (cb_getStrokeJointType == null)
				cb_getStrokeJointType = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetStrokeJointType));
			return cb_getStrokeJointType;
		}

		static int n_GetStrokeJointType (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<GeoJsonPolygonStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.StrokeJointType;
		}

		static Delegate cb_setStrokeJointType_I;
		static Delegate GetSetStrokeJointType_IHandler ()
		{
			if (cb_setStrokeJointType_I == null)
				cb_setStrokeJointType_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetStrokeJointType_I));
			return cb_setStrokeJointType_I;
		}

		static void n_SetStrokeJointType_I (IntPtr jnienv, IntPtr native__this, int strokeJointType)
		{
			var self = Java.Lang.Object.GetObject<GeoJsonPolygonStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.StrokeJointType = strokeJointType;
		}

		/// <summary>
		/// A plain int in the Java signature `(I)V`; the wrapper gives no meaning to particular
		/// values and forwards whatever is set.
		/// </summary>
		public virtual unsafe int StrokeJointType {
			[Register ("getStrokeJointType", "()I", "GetGetStrokeJointTypeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getStrokeJointType.()I", this, null);
			}
			[Register ("setStrokeJointType", "(I)V", "GetSetStrokeJointType_IHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setStrokeJointType.(I)V", this, args);
			}
		}

		static Delegate cb_getStrokePattern;
		static Delegate GetGetStrokePatternHandler ()
		{
			if (cb_getStrokePattern == null)
				cb_getStrokePattern = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetStrokePattern));
			return cb_getStrokePattern;
		}

		/// <summary>
		/// Java expects a JNI reference back, so the managed override's list is converted into a
		/// new local reference that the JNI return hands to the Java caller.
		/// </summary>
		static IntPtr n_GetStrokePattern (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<GeoJsonPolygonStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<Android.Gms.Maps.Model.PatternItem>.ToLocalJniHandle (self.StrokePattern);
		}

		static Delegate cb_setStrokePattern_Ljava_util_List_;
		static Delegate GetSetStrokePattern_Ljava_util_List_Handler ()
		{
			if (cb_setStrokePattern_Ljava_util_List_ == null)
				cb_setStrokePattern_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetStrokePattern_Ljava_util_List_));
			return cb_setStrokePattern_Ljava_util_List_;
		}

		static void n_SetStrokePattern_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_strokePattern)
		{
			var self = Java.Lang.Object.GetObject<GeoJsonPolygonStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// `DoNotTransfer` because the incoming list reference is owned by the Java caller's
			// frame; the wrapper views that list without taking over the reference.
			var strokePattern = JavaList<Android.Gms.Maps.Model.PatternItem>.FromJniHandle (native_strokePattern, JniHandleOwnership.DoNotTransfer);
			self.StrokePattern = strokePattern;
		}

		/// <summary>
		/// The only reference-typed property: values cross as `java.util.List`, so each direction
		/// converts between a managed `IList` and a Java list wrapper.
		/// </summary>
		public virtual unsafe IList<Android.Gms.Maps.Model.PatternItem> StrokePattern {
			[Register ("getStrokePattern", "()Ljava/util/List;", "GetGetStrokePatternHandler")]
			get {
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getStrokePattern.()Ljava/util/List;", this, null);
				// `TransferLocalRef` gives the returned local reference to the `JavaList` wrapper,
				// so the caller gets a view over the Java list without an extra reference to
				// release.
				return JavaList<Android.Gms.Maps.Model.PatternItem>.FromJniHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setStrokePattern", "(Ljava/util/List;)V", "GetSetStrokePattern_Ljava_util_List_Handler")]
			set {
				// Produces a local JNI reference to a Java list holding the items of `value`; that
				// reference must be freed after the call, hence the try/finally.
				IntPtr nativeValue = JavaList<Android.Gms.Maps.Model.PatternItem>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (nativeValue);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setStrokePattern.(Ljava/util/List;)V", this, args);
				} finally {
					// Runs even if the Java call throws, so the local reference never stays
					// behind; repeated sets in one native frame would otherwise exhaust the local
					// reference table.
					JNIEnv.DeleteLocalRef (nativeValue);
					// Keeps `value` reachable until the Java call has returned, so the collector
					// cannot finalize the managed list while its converted form is in use.
					GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb_getStrokeWidth;
		static Delegate GetGetStrokeWidthHandler ()
		{
			if (cb_getStrokeWidth == null)
				cb_getStrokeWidth = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_F (n_GetStrokeWidth));
			return cb_getStrokeWidth;
		}

		static float n_GetStrokeWidth (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<GeoJsonPolygonStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.StrokeWidth;
		}

		static Delegate cb_setStrokeWidth_F;
		static Delegate GetSetStrokeWidth_FHandler ()
		{
			if (cb_setStrokeWidth_F == null)
				cb_setStrokeWidth_F = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPF_V (n_SetStrokeWidth_F));
			return cb_setStrokeWidth_F;
		}

		static void n_SetStrokeWidth_F (IntPtr jnienv, IntPtr native__this, float strokeWidth)
		{
			var self = Java.Lang.Object.GetObject<GeoJsonPolygonStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.StrokeWidth = strokeWidth;
		}

		/// <summary>
		/// Float get/set over `getStrokeWidth` and `setStrokeWidth` (`F` in the signature); no
		/// range is enforced on this side.
		/// </summary>
		public virtual unsafe float StrokeWidth {
			[Register ("getStrokeWidth", "()F", "GetGetStrokeWidthHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getStrokeWidth.()F", this, null);
			}
			[Register ("setStrokeWidth", "(F)V", "GetSetStrokeWidth_FHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setStrokeWidth.(F)V", this, args);
			}
		}

		static Delegate cb_isVisible;
		static Delegate GetIsVisibleHandler ()
		{
			if (cb_isVisible == null)
				cb_isVisible = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsVisible));
			return cb_isVisible;
		}

		static bool n_IsVisible (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<GeoJsonPolygonStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.Visible;
		}

		static Delegate cb_setVisible_Z;
		static Delegate GetSetVisible_ZHandler ()
		{
			if (cb_setVisible_Z == null)
				cb_setVisible_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetVisible_Z));
			return cb_setVisible_Z;
		}

		static void n_SetVisible_Z (IntPtr jnienv, IntPtr native__this, bool visible)
		{
			var self = Java.Lang.Object.GetObject<GeoJsonPolygonStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.Visible = visible;
		}

		/// <summary>
		/// Boolean get/set over `isVisible` and `setVisible`, same shape as `Clickable` and
		/// `Geodesic`.
		/// </summary>
		public virtual unsafe bool Visible {
			[Register ("isVisible", "()Z", "GetIsVisibleHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isVisible.()Z", this, null);
			}
			[Register ("setVisible", "(Z)V", "GetSetVisible_ZHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setVisible.(Z)V", this, args);
			}
		}

		static Delegate cb_getZIndex;
		static Delegate GetGetZIndexHandler ()
		{
			if (cb_getZIndex == null)
				cb_getZIndex = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_F (n_GetZIndex));
			return cb_getZIndex;
		}

		static float n_GetZIndex (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<GeoJsonPolygonStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.ZIndex;
		}

		static Delegate cb_setZIndex_F;
		static Delegate GetSetZIndex_FHandler ()
		{
			if (cb_setZIndex_F == null)
				cb_setZIndex_F = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPF_V (n_SetZIndex_F));
			return cb_setZIndex_F;
		}

		static void n_SetZIndex_F (IntPtr jnienv, IntPtr native__this, float zIndex)
		{
			var self = Java.Lang.Object.GetObject<GeoJsonPolygonStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.ZIndex = zIndex;
		}

		/// <summary>
		/// Float get/set over `getZIndex` and `setZIndex`; like `StrokeWidth`, it passes the value
		/// straight through.
		/// </summary>
		public virtual unsafe float ZIndex {
			[Register ("getZIndex", "()F", "GetGetZIndexHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getZIndex.()F", this, null);
			}
			[Register ("setZIndex", "(F)V", "GetSetZIndex_FHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setZIndex.(F)V", this, args);
			}
		}

		static Delegate cb_getGeometryType;
		static Delegate GetGetGeometryTypeHandler ()
		{
			if (cb_getGeometryType == null)
				cb_getGeometryType = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetGeometryType));
			return cb_getGeometryType;
		}

		static IntPtr n_GetGeometryType (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<GeoJsonPolygonStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a new Java `String[]` from the managed result so that a managed override's
			// array can be returned to Java as a JNI reference.
			return JNIEnv.NewArray (self.GetGeometryType ());
		}

		[Register ("getGeometryType", "()[Ljava/lang/String;", "GetGetGeometryTypeHandler")]
		public virtual unsafe string[] GetGeometryType ()
		{
			var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getGeometryType.()[Ljava/lang/String;", this, null);
			// Copies the Java `String[]` into a managed `string[]`; `TransferLocalRef` lets the
			// conversion release the returned local reference, so later changes to the managed
			// array do not reach Java.
			return (string[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		static Delegate cb_toPolygonOptions;
		static Delegate GetToPolygonOptionsHandler ()
		{
			if (cb_toPolygonOptions == null)
				cb_toPolygonOptions = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_ToPolygonOptions));
			return cb_toPolygonOptions;
		}

		static IntPtr n_ToPolygonOptions (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<GeoJsonPolygonStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed `PolygonOptions` back to a local JNI reference for the Java
			// caller, matching the object return type of `toPolygonOptions`.
			return JNIEnv.ToLocalJniHandle (self.ToPolygonOptions ());
		}

		[Register ("toPolygonOptions", "()Lcom/google/android/gms/maps/model/PolygonOptions;", "GetToPolygonOptionsHandler")]
		public virtual unsafe Android.Gms.Maps.Model.PolygonOptions ToPolygonOptions ()
		{
			var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("toPolygonOptions.()Lcom/google/android/gms/maps/model/PolygonOptions;", this, null);
			// Wraps the returned Java `PolygonOptions` in its managed type, taking ownership of
			// the local reference so it is released through the wrapper rather than here.
			return Java.Lang.Object.GetObject<Android.Gms.Maps.Model.PolygonOptions> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
