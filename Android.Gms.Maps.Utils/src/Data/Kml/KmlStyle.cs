/*
 * Exposes a Java KmlStyle object to managed code. Managed code can read its balloon, marker and
 * shape options, icon values and style flags, ask whether a named style field is set, and switch
 * fill on or off. Each instance Java method has two paths sharing the static _members table: the
 * managed getter or method calls Java by name and JNI signature, and an n_ static method carries
 * Java calls back into a managed override. That n_ delegate is created lazily by the handler named
 * in the Register attribute. Values are converted at the boundary: booleans and doubles map
 * directly, strings are copied, and maps and option objects are wrapped.
 */
using System;
using System.Collections.Generic;
using Android.Runtime; 
using Java.Interop;

namespace Android.Gms.Maps.Utils.Data.Kml
{
	/// <summary>
	/// No Java wrapper class is produced for this type; it binds the existing Java KmlStyle class
	/// directly.
	/// </summary>
	[Register("com/google/maps/android/data/kml/KmlStyle", DoNotGenerateAcw=true)]
	public class KmlStyle : global::Android.Gms.Maps.Utils.Data.Style {

		/// <summary>
		/// Ties the JNI class name to this managed type; all instance and static invocations in
		/// this class resolve their method IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/data/kml/KmlStyle", typeof (KmlStyle));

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
			// Reports the managed type this binding declares, so the runtime can tell a plain
			// KmlStyle from a managed subclass when dispatching calls.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java KmlStyle handle; transfer decides whether the wrapper takes over
		/// that reference.
		/// </summary>
		protected KmlStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate for getBalloonOptions callbacks from Java; null until first requested.
		/// </summary>
		static Delegate? cb_getBalloonOptions;
#pragma warning disable 0169
		static Delegate GetGetBalloonOptionsHandler()
		{
			if (cb_getBalloonOptions is null)
				cb_getBalloonOptions = JNINativeWrapper.CreateDelegate((global::_JniMarshal_PP_L) n_GetBalloonOptions);
			return cb_getBalloonOptions;
		}

		/// <summary>
		/// Java-side entry for an overriding BalloonOptions getter. The managed dictionary is
		/// handed back as a local Java map reference, and a null dictionary becomes a null
		/// reference.
		/// </summary>
		static IntPtr n_GetBalloonOptions (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.BalloonOptions);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java HashMap comes back wrapped as a Java-backed dictionary rather than copied into
		/// a managed Dictionary, so reads and writes go to that Java map.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string>? BalloonOptions {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlStyle']/method[@name='getBalloonOptions' and count(parameter)=0]"
			[Register ("getBalloonOptions", "()Ljava/util/HashMap;", "GetGetBalloonOptionsHandler")]
			get {
				// The return type in this signature is HashMap, not Map, so this string, the
				// Register attribute and the Java method have to agree exactly.
				const string __id = "getBalloonOptions.()Ljava/util/HashMap;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle takes ownership of the local reference; a null Java map yields
				// null.
				return JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_hasBalloonStyle;
#pragma warning disable 0169
		static Delegate GetHasBalloonStyleHandler()
		{
			if (cb_hasBalloonStyle is null)
				cb_hasBalloonStyle = JNINativeWrapper.CreateDelegate((global::_JniMarshal_PP_Z) n_HasBalloonStyle);
			return cb_hasBalloonStyle;
		}

		/// <summary>
		/// Forwards a Java call of hasBalloonStyle to the managed property, which may be overridden
		/// in a subclass.
		/// </summary>
		static bool n_HasBalloonStyle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HasBalloonStyle;
		}
#pragma warning restore 0169

		public virtual unsafe bool HasBalloonStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlStyle']/method[@name='hasBalloonStyle' and count(parameter)=0]"
			[Register ("hasBalloonStyle", "()Z", "GetHasBalloonStyleHandler")]
			get {
				const string __id = "hasBalloonStyle.()Z";
				// Asks Java on each access; the managed side caches no copy of this flag.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_hasFill;
#pragma warning disable 0169
		static Delegate GetHasFillHandler()
		{
			if (cb_hasFill is null)
				cb_hasFill = JNINativeWrapper.CreateDelegate((global::_JniMarshal_PP_Z) n_HasFill);
			return cb_hasFill;
		}

		static bool n_HasFill (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java reaches an overriding HasFill through this method; the bool needs no
			// conversion.
			return __this.HasFill;
		}
#pragma warning restore 0169

		public virtual unsafe bool HasFill {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlStyle']/method[@name='hasFill' and count(parameter)=0]"
			[Register ("hasFill", "()Z", "GetHasFillHandler")]
			get {
				const string __id = "hasFill.()Z";
				// Read from Java each time, so a SetFill call made earlier is reflected only as
				// far as the Java object stores it.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_hasOutline;
#pragma warning disable 0169
		static Delegate GetHasOutlineHandler()
		{
			if (cb_hasOutline is null)
				cb_hasOutline = JNINativeWrapper.CreateDelegate((global::_JniMarshal_PP_Z) n_HasOutline);
			return cb_hasOutline;
		}

		static bool n_HasOutline (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Entry point for Java calls of hasOutline on a managed subclass.
			return __this.HasOutline;
		}
#pragma warning restore 0169

		public virtual unsafe bool HasOutline {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlStyle']/method[@name='hasOutline' and count(parameter)=0]"
			[Register ("hasOutline", "()Z", "GetHasOutlineHandler")]
			get {
				const string __id = "hasOutline.()Z";
				// Booleans cross JNI by value, so nothing is allocated or released here.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getIconScale;
#pragma warning disable 0169
		static Delegate GetGetIconScaleHandler()
		{
			if (cb_getIconScale is null)
				cb_getIconScale = JNINativeWrapper.CreateDelegate((global::_JniMarshal_PP_D) n_GetIconScale);
			return cb_getIconScale;
		}

		static double n_GetIconScale (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The double is returned by value; no handle is involved.
			return __this.IconScale;
		}
#pragma warning restore 0169

		public virtual unsafe double IconScale {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlStyle']/method[@name='getIconScale' and count(parameter)=0]"
			[Register ("getIconScale", "()D", "GetGetIconScaleHandler")]
			get {
				const string __id = "getIconScale.()D";
				// Returned as the raw Java double; no range or default is applied on the managed
				// side.
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getIconUrl;
#pragma warning disable 0169
		static Delegate GetGetIconUrlHandler()
		{
			if (cb_getIconUrl is null)
				cb_getIconUrl = JNINativeWrapper.CreateDelegate((global::_JniMarshal_PP_L) n_GetIconUrl);
			return cb_getIconUrl;
		}

		/// <summary>
		/// Entry for getIconUrl from Java. NewString copies the managed string into a new Java
		/// string local reference; a null IconUrl gives a zero handle, which Java sees as null.
		/// </summary>
		static IntPtr n_GetIconUrl (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.IconUrl);
		}
#pragma warning restore 0169

		public virtual unsafe string? IconUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlStyle']/method[@name='getIconUrl' and count(parameter)=0]"
			[Register ("getIconUrl", "()Ljava/lang/String;", "GetGetIconUrlHandler")]
			get {
				const string __id = "getIconUrl.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a managed string and, with
				// TransferLocalRef, releases the local reference afterwards; a null Java string
				// gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_isLineRandomColorMode;
#pragma warning disable 0169
		static Delegate GetIsLineRandomColorModeHandler()
		{
			if (cb_isLineRandomColorMode is null)
				cb_isLineRandomColorMode = JNINativeWrapper.CreateDelegate((global::_JniMarshal_PP_Z) n_IsLineRandomColorMode);
			return cb_isLineRandomColorMode;
		}

		static bool n_IsLineRandomColorMode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java reaches an overriding IsLineRandomColorMode through this method.
			return __this.IsLineRandomColorMode;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsLineRandomColorMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlStyle']/method[@name='isLineRandomColorMode' and count(parameter)=0]"
			[Register ("isLineRandomColorMode", "()Z", "GetIsLineRandomColorModeHandler")]
			get {
				const string __id = "isLineRandomColorMode.()Z";
				// Fetched from Java on every read; nothing is stored locally.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_isPolyRandomColorMode;
#pragma warning disable 0169
		static Delegate GetIsPolyRandomColorModeHandler()
		{
			if (cb_isPolyRandomColorMode is null)
				cb_isPolyRandomColorMode = JNINativeWrapper.CreateDelegate((global::_JniMarshal_PP_Z) n_IsPolyRandomColorMode);
			return cb_isPolyRandomColorMode;
		}

		static bool n_IsPolyRandomColorMode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java reaches an overriding IsPolyRandomColorMode through this method.
			return __this.IsPolyRandomColorMode;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsPolyRandomColorMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlStyle']/method[@name='isPolyRandomColorMode' and count(parameter)=0]"
			[Register ("isPolyRandomColorMode", "()Z", "GetIsPolyRandomColorModeHandler")]
			get {
				const string __id = "isPolyRandomColorMode.()Z";
				// Same by-value boolean call as the line flag above, aimed at
				// isPolyRandomColorMode.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getMarkerOptions;
#pragma warning disable 0169
		static Delegate GetGetMarkerOptionsHandler()
		{
			if (cb_getMarkerOptions is null)
				cb_getMarkerOptions = JNINativeWrapper.CreateDelegate((global::_JniMarshal_PP_L) n_GetMarkerOptions);
			return cb_getMarkerOptions;
		}

		static IntPtr n_GetMarkerOptions (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local reference to the override's MarkerOptions, or a zero handle when
			// it is null.
			return JNIEnv.ToLocalJniHandle (__this.MarkerOptions);
		}
#pragma warning restore 0169

		public virtual unsafe global::Android.Gms.Maps.Model.MarkerOptions? MarkerOptions {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlStyle']/method[@name='getMarkerOptions' and count(parameter)=0]"
			[Register ("getMarkerOptions", "()Lcom/google/android/gms/maps/model/MarkerOptions;", "GetGetMarkerOptionsHandler")]
			get {
				const string __id = "getMarkerOptions.()Lcom/google/android/gms/maps/model/MarkerOptions;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the MarkerOptions object Java returns, so the wrapper refers to that same
				// Java object and edits through it affect it.
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.MarkerOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getPolygonOptions;
#pragma warning disable 0169
		static Delegate GetGetPolygonOptionsHandler()
		{
			if (cb_getPolygonOptions is null)
				cb_getPolygonOptions = JNINativeWrapper.CreateDelegate((global::_JniMarshal_PP_L) n_GetPolygonOptions);
			return cb_getPolygonOptions;
		}

		static IntPtr n_GetPolygonOptions (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Callback entry for getPolygonOptions; the managed result is handed back as a local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.PolygonOptions);
		}
#pragma warning restore 0169

		public virtual unsafe global::Android.Gms.Maps.Model.PolygonOptions? PolygonOptions {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlStyle']/method[@name='getPolygonOptions' and count(parameter)=0]"
			[Register ("getPolygonOptions", "()Lcom/google/android/gms/maps/model/PolygonOptions;", "GetGetPolygonOptionsHandler")]
			get {
				const string __id = "getPolygonOptions.()Lcom/google/android/gms/maps/model/PolygonOptions;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java PolygonOptions object is wrapped, not copied; null stays null.
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.PolygonOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getPolylineOptions;
#pragma warning disable 0169
		static Delegate GetGetPolylineOptionsHandler()
		{
			if (cb_getPolylineOptions is null)
				cb_getPolylineOptions = JNINativeWrapper.CreateDelegate((global::_JniMarshal_PP_L) n_GetPolylineOptions);
			return cb_getPolylineOptions;
		}

		static IntPtr n_GetPolylineOptions (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Callback entry for getPolylineOptions, handing back a local reference.
			return JNIEnv.ToLocalJniHandle (__this.PolylineOptions);
		}
#pragma warning restore 0169

		public virtual unsafe global::Android.Gms.Maps.Model.PolylineOptions? PolylineOptions {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlStyle']/method[@name='getPolylineOptions' and count(parameter)=0]"
			[Register ("getPolylineOptions", "()Lcom/google/android/gms/maps/model/PolylineOptions;", "GetGetPolylineOptionsHandler")]
			get {
				const string __id = "getPolylineOptions.()Lcom/google/android/gms/maps/model/PolylineOptions;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the wrapper ownership of the returned reference to the
				// Java PolylineOptions.
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.PolylineOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlStyle']/method[@name='computeRandomColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("computeRandomColor", "(I)I", "")]
		public static unsafe int ComputeRandomColor (int color)
		{
			// The Register connector is empty, so there is no handler or n_ method: a static
			// method cannot be overridden from a managed subclass.
			const string __id = "computeRandomColor.(I)I";
			// A one-slot argument array on the stack; the int is passed by value, so nothing needs
			// releasing afterwards.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (color);
			// StaticMethods resolves computeRandomColor on the KmlStyle class itself, with no
			// instance involved; the int result is returned unchanged.
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
			return __rm;
		}

		static Delegate? cb_isStyleSet_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsStyleSet_Ljava_lang_String_Handler()
		{
			if (cb_isStyleSet_Ljava_lang_String_ is null)
				cb_isStyleSet_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((global::_JniMarshal_PPL_Z) n_IsStyleSet_Ljava_lang_String_);
			return cb_isStyleSet_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this with a string reference it still owns, so GetString uses DoNotTransfer
		/// and leaves that reference alone; a null Java string becomes null.
		/// </summary>
		static bool n_IsStyleSet_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_style)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? style = JNIEnv.GetString (native_style, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsStyleSet (style);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlStyle']/method[@name='isStyleSet' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isStyleSet", "(Ljava/lang/String;)Z", "GetIsStyleSet_Ljava_lang_String_Handler")]
		public virtual unsafe bool IsStyleSet (string? style)
		{
			const string __id = "isStyleSet.(Ljava/lang/String;)Z";
			// NewString creates a local Java string reference that this method owns, or a zero
			// handle when style is null.
			IntPtr native_style = JNIEnv.NewString (style);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_style);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Freed in finally so the local reference is released even when the Java call
				// throws; JNI local references are a limited resource.
				JNIEnv.DeleteLocalRef (native_style);
			}
		}

		static Delegate? cb_setFill_Z;
#pragma warning disable 0169
		static Delegate GetSetFill_ZHandler()
		{
			if (cb_setFill_Z is null)
				cb_setFill_Z = JNINativeWrapper.CreateDelegate((global::_JniMarshal_PPZ_V) n_SetFill_Z);
			return cb_setFill_Z;
		}

		static void n_SetFill_Z (IntPtr jnienv, IntPtr native__this, bool fill)
		{
			// Java reaches an overriding SetFill here; the boolean argument arrives already
			// converted.
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Kml.KmlStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetFill (fill);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlStyle']/method[@name='setFill' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setFill", "(Z)V", "GetSetFill_ZHandler")]
		public virtual unsafe void SetFill (bool fill)
		{
			const string __id = "setFill.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The flag is packed into a one-slot stack array; setFill returns nothing, so no
			// result is read.
			__args [0] = new JniArgumentValue (fill);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}
}
