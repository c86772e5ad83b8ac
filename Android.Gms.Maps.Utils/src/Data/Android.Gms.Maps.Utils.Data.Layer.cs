/*
 * Wraps a Java object typed as the abstract Layer when its concrete Java class has no managed
 * wrapper, so managed code can still call addLayerToMap on it. Calls go through a static member
 * cache keyed by the Java class name.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Layer']"
	[global::Android.Runtime.Register ("com/google/maps/android/data/Layer", DoNotGenerateAcw=true)]
	internal class LayerInvoker : global::Android.Gms.Maps.Utils.Data.Layer {

		public LayerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/google/maps/android/data/Layer", typeof (LayerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Layer']/method[@name='addLayerToMap' and count(parameter)=0]"
		[Register ("addLayerToMap", "()V", "GetAddLayerToMapHandler")]
		public override unsafe void AddLayerToMap ()
		{
			 // Dispatches on the Java object, so the concrete Java subclass's addLayerToMap runs;
			 // null means the call has no arguments.
			 _members.InstanceMethods.InvokeAbstractVoidMethod ("addLayerToMap.()V", this, null);
		}
	}
}
