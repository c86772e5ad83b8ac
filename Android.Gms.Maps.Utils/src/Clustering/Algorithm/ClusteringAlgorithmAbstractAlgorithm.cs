/*
 * Binds a Java clustering-algorithm base class to .NET in both directions. Managed subclasses of
 * AbstractAlgorithm implement the abstract item, cluster and distance members. When Java calls one
 * of those methods on such an object, the runtime asks the handler named in the member's Register
 * attribute for a delegate. Each n_ method then maps the JNI handle back to its managed instance,
 * converts the arguments and calls the override. AbstractAlgorithmInvoker works the other way: it
 * wraps a Java object that has no managed subclass and forwards each abstract member to Java
 * through its _members peer table. Each handler delegate is built on first request and cached in a
 * static field.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Clustering.Algorithm
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='AbstractAlgorithm']"
	[Register ("com/google/maps/android/clustering/algo/AbstractAlgorithm", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.google.maps.android.clustering.ClusterItem"})]
	public abstract class AbstractAlgorithm : Java.Lang.Object, global::Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithm {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='AbstractAlgorithm']/method[@name='addItem' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("addItem", "(Ljava/lang/Object;)LSystem/boolean;", "GetAddItem_Ljava_lang_Object_Handler")]
		public abstract bool AddItem (Java.Lang.Object p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='AbstractAlgorithm']/method[@name='removeItem' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("removeItem", "(Ljava/lang/Object;)LSystem/boolean;", "GetRemoveItem_Ljava_lang_Object_Handler")]
		public abstract bool RemoveItem (Java.Lang.Object p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='AbstractAlgorithm']/method[@name='updateItem' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("updateItem", "(Ljava/lang/Object;)LSystem/boolean;", "GetUpdateItem_Ljava_lang_Object_Handler")]
		public abstract bool UpdateItem (Java.Lang.Object p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='AbstractAlgorithm']/method[@name='addItems' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;? extends T&gt;']]"
		[Register ("addItems", "(Ljava/util/Collection;)Z", "GetAddItems_Ljava_util_Collection_Handler")]
		public abstract bool AddItems (System.Collections.ICollection p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='AbstractAlgorithm']/method[@name='clearItems' and count(parameter)=0]"
		[Register ("clearItems", "()V", "GetClearItemsHandler")]
		public abstract void ClearItems ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='AbstractAlgorithm']/method[@name='getClusters' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("getClusters", "(F)Ljava/util/Set;", "GetGetClusters_FHandler")]
		public abstract global::System.Collections.ICollection GetClusters (float p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='AbstractAlgorithm']/method[@name='removeItems' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;? extends T&gt;']]"
		[Register ("removeItems", "(Ljava/util/Collection;)Z", "GetRemoveItems_Ljava_util_Collection_Handler")]
		public abstract bool RemoveItems (System.Collections.ICollection p0);

		// Cached marshalling delegate for getItems. It stays null until the runtime first asks for
		// the handler, and the same delegate is reused after that.
		static Delegate? cb_getItems;
#pragma warning disable 0169
		// The Register attribute on the Items getter names this method, and the runtime calls it
		// when binding Java's getItems for a managed subclass. Renaming it without updating that
		// attribute breaks the binding.
		static Delegate GetGetItemsHandler ()
		{
			// Built lazily, so later calls return the cached delegate instead of wrapping
			// n_GetItems again.
			if (cb_getItems is null)
				cb_getItems = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetItems);
			return cb_getItems;
		}

		// Entry point for Java calls to getItems on a managed subclass. It finds the managed peer,
		// reads the override's collection and returns a new local JNI reference to an equivalent
		// Java collection.
		static IntPtr n_GetItems (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the this-handle belongs to the Java caller's frame.
			// Taking ownership would release a reference this method never received.
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed ICollection is converted to a Java collection handle, and the JVM
			// receives it as the native method's return value.
			return global::Android.Runtime.JavaCollection.ToLocalJniHandle (__this.Items);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='AbstractAlgorithm']/method[@name='getItems' and count(parameter)=0]"
		public abstract global::System.Collections.ICollection Items {
			// Links Java's getItems to GetGetItemsHandler, so Java reads of the item collection
			// reach the managed override.
			[Register ("getItems", "()Ljava/util/Collection;", "GetGetItemsHandler")]
			get;
		}

		// Cached delegate for the distance getter. It is filled on the first handler request.
		static Delegate? cb_getMaxDistanceBetweenClusteredItems;
#pragma warning disable 0169
		// Named by the Register attribute on the MaxDistanceBetweenClusteredItems getter.
		static Delegate GetGetMaxDistanceBetweenClusteredItemsHandler ()
		{
			if (cb_getMaxDistanceBetweenClusteredItems is null)
				cb_getMaxDistanceBetweenClusteredItems = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxDistanceBetweenClusteredItems);
			return cb_getMaxDistanceBetweenClusteredItems;
		}

		// The int returned by the override goes straight back to Java. Primitives need no handle
		// conversion.
		static int n_GetMaxDistanceBetweenClusteredItems (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MaxDistanceBetweenClusteredItems;
		}
#pragma warning restore 0169

		// Cached delegate for the distance setter, kept apart from the getter's delegate because
		// the two have different JNI shapes.
		static Delegate? cb_setMaxDistanceBetweenClusteredItems_I;
#pragma warning disable 0169
		static Delegate GetSetMaxDistanceBetweenClusteredItems_IHandler ()
		{
			if (cb_setMaxDistanceBetweenClusteredItems_I is null)
				cb_setMaxDistanceBetweenClusteredItems_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMaxDistanceBetweenClusteredItems_I);
			return cb_setMaxDistanceBetweenClusteredItems_I;
		}

		// Java's setter path: the int argument is assigned to the managed property, which runs the
		// subclass's setter.
		static void n_SetMaxDistanceBetweenClusteredItems_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MaxDistanceBetweenClusteredItems = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='AbstractAlgorithm']/method[@name='getMaxDistanceBetweenClusteredItems' and count(parameter)=0]"
		public abstract int MaxDistanceBetweenClusteredItems {
			// The getter and the setter are registered separately, each with its own handler, so
			// Java can call either one on its own.
			[Register ("getMaxDistanceBetweenClusteredItems", "()I", "GetGetMaxDistanceBetweenClusteredItemsHandler")]
			get;
			[Register ("setMaxDistanceBetweenClusteredItems", "(I)V", "GetSetMaxDistanceBetweenClusteredItems_IHandler")]
			set;
		}

		// Cached delegate for addItem. The same lazy pattern is used for removeItem and updateItem
		// below.
		static Delegate? cb_addItem_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetAddItem_Ljava_lang_Object_Handler ()
		{
			if (cb_addItem_Ljava_lang_Object_ is null)
				cb_addItem_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddItem_Ljava_lang_Object_);
			return cb_addItem_Ljava_lang_Object_;
		}

		// Maps both handles to managed objects without taking ownership, calls the AddItem
		// override and returns its bool to Java unchanged.
		static bool n_AddItem_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_t)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The item is wrapped as a plain Java.Lang.Object. No null-forgiving operator is
			// applied, so p0 may be null when it reaches the override.
			var p0 = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_t, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AddItem (p0);
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_removeItem_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetRemoveItem_Ljava_lang_Object_Handler ()
		{
			if (cb_removeItem_Ljava_lang_Object_ is null)
				cb_removeItem_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_RemoveItem_Ljava_lang_Object_);
			return cb_removeItem_Ljava_lang_Object_;
		}

		// Same path as n_AddItem, but ends in the RemoveItem override.
		static bool n_RemoveItem_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_t)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_t, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RemoveItem (p0);
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_updateItem_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetUpdateItem_Ljava_lang_Object_Handler ()
		{
			if (cb_updateItem_Ljava_lang_Object_ is null)
				cb_updateItem_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_UpdateItem_Ljava_lang_Object_);
			return cb_updateItem_Ljava_lang_Object_;
		}

		// Same path as n_AddItem, but ends in the UpdateItem override.
		static bool n_UpdateItem_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_t)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_t, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.UpdateItem (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Peer table for the Java class. Each Invoke call and class_ref resolve through it, with
		// methods keyed by name-plus-signature strings such as "lock.()V".
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/clustering/algo/AbstractAlgorithm", typeof (AbstractAlgorithm));

		// JNI class handle, taken from the peer table. ThresholdClass returns it.
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// ThresholdClass and ThresholdType tell the Java.Lang.Object base which class these
		// bindings describe. The runtime uses this when it chooses how to dispatch calls into
		// Java.
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Used when a managed peer is made for a Java object that already exists. The transfer
		// value says whether this object takes over the handle.
		protected AbstractAlgorithm (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='AbstractAlgorithm']/constructor[@name='AbstractAlgorithm' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AbstractAlgorithm () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A derived constructor may already have set the handle. Returning early stops a
			// second Java instance from being created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			// Passing the runtime type lets the Java object be created for the concrete managed
			// subclass rather than the abstract base. The result is a local reference.
			var r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// TransferLocalRef hands that local reference over to this object.
			SetHandle (r.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes construction on the Java side. It must run after SetHandle has stored the
			// new reference.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Cached delegate for lock. It is filled by GetLockHandler on first use.
		static Delegate? cb_lock;
#pragma warning disable 0169
		static Delegate GetLockHandler ()
		{
			if (cb_lock is null)
				cb_lock = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Lock);
			return cb_lock;
		}

		// Routes Java calls of lock to the managed Lock, so an override in a subclass sees them.
		static void n_Lock (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Lock ();
		}
#pragma warning restore 0169

		// Cached delegate for unlock, built the same way as the lock delegate.
		static Delegate? cb_unlock;
#pragma warning disable 0169
		static Delegate GetUnlockHandler ()
		{
			if (cb_unlock is null)
				cb_unlock = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Unlock);
			return cb_unlock;
		}

		// Routes Java calls of unlock to the managed Unlock.
		static void n_Unlock (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Unlock ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface implementation
		[Register ("lock", "()V", "GetLockHandler")]
		public virtual unsafe void Lock ()
		{
			// The id pairs the Java method name with its JNI signature, and _members looks the
			// method up by this string.
			const string __id = "lock.()V";
			// The call is virtual with no arguments (null), so a Java override of lock runs.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath interface implementation
		[Register ("unlock", "()V", "GetUnlockHandler")]
		public virtual unsafe void Unlock ()
		{
			const string __id = "unlock.()V";
			// Same as Lock. Callers pair it with Lock themselves, because nothing here tracks
			// whether a lock is held.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Cached delegate for addItems.
		static Delegate? cb_addItems_Ljava_util_Collection_;
#pragma warning disable 0169
		static Delegate GetAddItems_Ljava_util_Collection_Handler ()
		{
			if (cb_addItems_Ljava_util_Collection_ is null)
				cb_addItems_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddItems_Ljava_util_Collection_);
			return cb_addItems_Ljava_util_Collection_;
		}

		// Wraps the incoming Java collection as a managed ICollection without taking ownership,
		// then passes it to the AddItems override.
		static bool n_AddItems_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Android.Runtime.JavaCollection.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.AddItems (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Cached delegate for clearItems.
		static Delegate? cb_clearItems;
#pragma warning disable 0169
		static Delegate GetClearItemsHandler ()
		{
			if (cb_clearItems is null)
				cb_clearItems = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearItems);
			return cb_clearItems;
		}

		// Needs no argument conversion. It only resolves the peer and calls ClearItems.
		static void n_ClearItems (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearItems ();
		}
#pragma warning restore 0169

		// Cached delegate for getClusters, typed for a float argument and an object result.
		static Delegate? cb_getClusters_F;
#pragma warning disable 0169
		static Delegate GetGetClusters_FHandler ()
		{
			if (cb_getClusters_F is null)
				cb_getClusters_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_L) n_GetClusters_F);
			return cb_getClusters_F;
		}

		// The float argument passes through unchanged. The returned ICollection is converted to a
		// Java Set handle, because the Java signature returns java.util.Set.
		static IntPtr n_GetClusters_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaSet.ToLocalJniHandle (__this.GetClusters (p0));
		}
#pragma warning restore 0169

		// Cached delegate for removeItems.
		static Delegate? cb_removeItems_Ljava_util_Collection_;
#pragma warning disable 0169
		static Delegate GetRemoveItems_Ljava_util_Collection_Handler ()
		{
			if (cb_removeItems_Ljava_util_Collection_ is null)
				cb_removeItems_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_RemoveItems_Ljava_util_Collection_);
			return cb_removeItems_Ljava_util_Collection_;
		}

		// Same path as n_AddItems_Ljava_util_Collection_, but ends in RemoveItems.
		static bool n_RemoveItems_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Android.Runtime.JavaCollection.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.RemoveItems (p0);
			return __ret;
		}
#pragma warning restore 0169

	}

	/// <summary>
	/// Concrete subclass used when a Java AbstractAlgorithm reaches managed code with no managed
	/// subclass behind it. Each abstract member forwards to the Java method of the same name.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/maps/android/clustering/algo/AbstractAlgorithm", DoNotGenerateAcw=true)]
	internal class AbstractAlgorithmInvoker : AbstractAlgorithm {

		/// <summary>
		/// Separate peer table keyed to the invoker type, so ThresholdType reports
		/// AbstractAlgorithmInvoker rather than the abstract base.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/clustering/algo/AbstractAlgorithm", typeof (AbstractAlgorithmInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps a handle that already exists. It never creates a Java instance.
		/// </summary>
		public AbstractAlgorithmInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public override global::System.Collections.ICollection Items {
			[global::Android.Runtime.Register ("getItems", "()Ljava/util/Collection;", "GetGetItemsHandler")] get {
				const string __id = "getItems.()Ljava/util/Collection;";
				// The call returns a local reference to the Java collection.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef lets the wrapping collection own that reference and release it
				// later.
				return global::Android.Runtime.JavaCollection.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		public override unsafe int MaxDistanceBetweenClusteredItems {
			[global::Android.Runtime.Register ("getMaxDistanceBetweenClusteredItems", "()I", "GetGetMaxDistanceBetweenClusteredItemsHandler")] get {
				const string __id = "getMaxDistanceBetweenClusteredItems.()I";
				// The int comes back directly from Java with no wrapping.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
			[global::Android.Runtime.Register ("setMaxDistanceBetweenClusteredItems", "(I)V", "GetSetMaxDistanceBetweenClusteredItems_IHandler")] set {
				const string __id = "setMaxDistanceBetweenClusteredItems.(I)V";
				// A one-slot stack buffer holds the single argument, so no array is allocated on
				// the heap.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
		}

		[global::Android.Runtime.Register ("addItem", "(Ljava/lang/Object;)LSystem/boolean;", "GetAddItem_Ljava_lang_Object_Handler")]
		public override unsafe bool AddItem (global::Java.Lang.Object? p0)
		{
			const string __id = "addItem.(Ljava/lang/Object;)LSystem/boolean;";
			// Makes a temporary local reference for the argument so it can be passed through JNI.
			// The finally block frees it.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			} finally {
				// KeepAlive keeps p0 reachable until the Java call returns. The finally block then
				// deletes the local reference even if Java throws, so repeated calls do not fill
				// the JNI local reference table.
				global::System.GC.KeepAlive (p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("removeItem", "(Ljava/lang/Object;)LSystem/boolean;", "GetRemoveItem_Ljava_lang_Object_Handler")]
		public override unsafe bool RemoveItem (global::Java.Lang.Object? p0)
		{
			const string __id = "removeItem.(Ljava/lang/Object;)LSystem/boolean;";
			// Same argument handling as AddItem.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("updateItem", "(Ljava/lang/Object;)LSystem/boolean;", "GetUpdateItem_Ljava_lang_Object_Handler")]
		public override unsafe bool UpdateItem (global::Java.Lang.Object? p0)
		{
			const string __id = "updateItem.(Ljava/lang/Object;)LSystem/boolean;";
			// Same argument handling as AddItem.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("addItems", "(Ljava/util/Collection;)Z", "GetAddItems_Ljava_util_Collection_Handler")]
		public override unsafe bool AddItems (global::System.Collections.ICollection? p0)
		{
			const string __id = "addItems.(Ljava/util/Collection;)Z";
			// The managed collection is converted to a Java collection handle. It is released in
			// the finally block like the single-item handles.
			IntPtr native_p0 = global::Android.Runtime.JavaCollection.ToLocalJniHandle (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("clearItems", "()V", "GetClearItemsHandler")]
		public override unsafe void ClearItems ()
		{
			const string __id = "clearItems.()V";
			// Has no arguments, so null is passed for the argument buffer.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("getClusters", "(F)Ljava/util/Set;", "GetGetClusters_FHandler")]
		public override unsafe global::System.Collections.ICollection GetClusters (float p0)
		{
			const string __id = "getClusters.(F)Ljava/util/Set;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Returns a local reference to the Java Set that Java built for the float argument.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// The handle is wrapped as a Set with TransferLocalRef, matching the Set return type
			// in the signature.
			return global::Android.Runtime.JavaSet.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("removeItems", "(Ljava/util/Collection;)Z", "GetRemoveItems_Ljava_util_Collection_Handler")]
		public override unsafe bool RemoveItems (global::System.Collections.ICollection? p0)
		{
			const string __id = "removeItems.(Ljava/util/Collection;)Z";
			// Same collection conversion and cleanup as AddItems.
			IntPtr native_p0 = global::Android.Runtime.JavaCollection.ToLocalJniHandle (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
