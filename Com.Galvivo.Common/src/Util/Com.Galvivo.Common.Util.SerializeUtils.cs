/*
 * Managed wrappers let .NET code call the Java methods serialize and deserialize, both on the
 * SerializeUtils class and on its nested Companion class, through JNI. Every serialize and
 * deserialize wrapper takes the same path. It turns each argument into its Java handle, with a
 * null argument becoming a zero handle. It then uses the shared static _members table to look up
 * the Java method by its name-and-signature key, invokes it, and wraps the returned local
 * reference as a managed object. SerializeUtils exposes these as static methods, while Companion
 * exposes the same overloads as instance methods that need a constructed Companion.
 */
namespace Com.Galvivo.Common.Util {
	/// <summary>
	/// Binds this managed type to the Java class named in the attribute. DoNotGenerateAcw tells the
	/// build not to produce a Java callable wrapper, because the Java class already exists.
	/// </summary>
	[Android.Runtime.Register ("com/galvivo/common/util/SerializeUtils", DoNotGenerateAcw=true)]
	public sealed class SerializeUtils : Java.Lang.Object {
		/// <summary>
		/// Raw JNI handle of the Java class, read from the cached peer members in _members.
		/// </summary>
		internal new static nint class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the shared member table, so the base Java.Lang.Object resolves methods against
		/// this class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This property and ThresholdType report this binding's Java class handle and managed type
		/// to the base Java.Lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>Creates a new instance of the SerializeUtils class.</summary>
		internal SerializeUtils (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
		/// <summary>
		/// Creates a new Java SerializeUtils through its no-argument constructor. The base call
		/// with a zero handle and zero ownership leaves the wrapper unbound, so the body can attach
		/// it.
		/// </summary>
		[Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SerializeUtils () : base (
				(global::System.IntPtr) 0,
				(global::Android.Runtime.JniHandleOwnership) 0)
		{
			// A handle is already set when the runtime runs this constructor for a Java object
			// that was created first. Returning then avoids creating a second Java instance.
			if (base.Handle != global::System.IntPtr.Zero)
				return;
			// Starts creating the Java object for the "()V" signature. The argument array is null
			// because that signature takes no arguments.
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// Binds the new local reference to this wrapper, taking ownership of it so it is not
			// deleted separately.
			SetHandle(__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Completes construction. It must come after SetHandle, so construction sees this
			// wrapper already bound.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		/// <summary>
		/// Calls the static Java deserialize with a Data and a TypeToken. The Java method is
		/// generic in T, which erases to java.lang.Object, so the result is an untyped
		/// Java.Lang.Object that the caller must convert, for example with JavaCast. A TypeToken,
		/// unlike a Class, can describe a parameterized type.
		/// </summary>
		[Android.Runtime.Register ("deserialize", "(Lcom/galvivo/common/model/Data;Lcom/google/gson/reflect/TypeToken;)Ljava/lang/Object;", "")]
		[Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe global::Java.Lang.Object? Deserialize (global::Com.Galvivo.Common.Model.Data data, global::Google.Gson.Reflect.TypeToken type)
		{
			// The key is the Java method name, a dot, and its exact JNI signature. _members
			// resolves the method ID from it and caches it, so a mismatch with the Java
			// declaration only shows when this method is first called.
			const string __id = "deserialize.(Lcom/galvivo/common/model/Data;Lcom/google/gson/reflect/TypeToken;)Ljava/lang/Object;";
			try {
				// Allocates two argument slots on the stack, one per parameter in the signature,
				// so a call needs no heap allocation for its arguments.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null managed argument is passed as a zero handle, which Java receives as null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((data == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((type == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				// Static invocation on the SerializeUtils class. A Java exception thrown here
				// surfaces as a managed exception, and the finally block still runs.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned local reference to the wrapper. A zero
				// handle, meaning Java returned null, gives null, which this overload's nullable
				// return type allows.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive keeps data and type reachable until the call returns, so the collector
				// cannot finalize them and release their Java handles while Java is still using
				// them.
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (type);
			}
		}

		/// <summary>
		/// Same as the two-argument TypeToken overload, with a Charset passed as the third
		/// argument.
		/// </summary>
		[Android.Runtime.Register ("deserialize", "(Lcom/galvivo/common/model/Data;Lcom/google/gson/reflect/TypeToken;Ljava/nio/charset/Charset;)Ljava/lang/Object;", "")]
		[Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe global::Java.Lang.Object Deserialize (global::Com.Galvivo.Common.Model.Data data, global::Google.Gson.Reflect.TypeToken type, global::Java.Nio.Charset.Charset charset)
		{
			const string __id = "deserialize.(Lcom/galvivo/common/model/Data;Lcom/google/gson/reflect/TypeToken;Ljava/nio/charset/Charset;)Ljava/lang/Object;";
			try {
				// Three slots, matching the three parameters of this signature.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue ((data == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((type == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue ((charset == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) charset).Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (type);
				global::System.GC.KeepAlive (charset);
			}
		}

		/// <summary>
		/// Here the target type is given as a java.lang.Class rather than a TypeToken. The result
		/// is still untyped and must be converted by the caller.
		/// </summary>
		[Android.Runtime.Register ("deserialize", "(Lcom/galvivo/common/model/Data;Ljava/lang/Class;)Ljava/lang/Object;", "")]
		[Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe global::Java.Lang.Object Deserialize (global::Com.Galvivo.Common.Model.Data data, global::Java.Lang.Class clazz)
		{
			const string __id = "deserialize.(Lcom/galvivo/common/model/Data;Ljava/lang/Class;)Ljava/lang/Object;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((data == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((clazz == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (clazz);
			}
		}

		/// <summary>
		/// Class-plus-Charset variant. The slot order data, clazz, charset must match the JNI
		/// signature, or Java reads the wrong argument.
		/// </summary>
		[Android.Runtime.Register ("deserialize", "(Lcom/galvivo/common/model/Data;Ljava/lang/Class;Ljava/nio/charset/Charset;)Ljava/lang/Object;", "")]
		[Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe global::Java.Lang.Object Deserialize (global::Com.Galvivo.Common.Model.Data data, global::Java.Lang.Class clazz, global::Java.Nio.Charset.Charset charset)
		{
			const string __id = "deserialize.(Lcom/galvivo/common/model/Data;Ljava/lang/Class;Ljava/nio/charset/Charset;)Ljava/lang/Object;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue ((data == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((clazz == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue ((charset == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) charset).Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (clazz);
				global::System.GC.KeepAlive (charset);
			}
		}

		/// <summary>
		/// Calls the static Java serialize with one Java object of any class and wraps the result
		/// as the Data model type.
		/// </summary>
		[Android.Runtime.Register ("serialize", "(Ljava/lang/Object;)Lcom/galvivo/common/model/Data;", "")]
		public static unsafe global::Com.Galvivo.Common.Model.Data Serialize (global::Java.Lang.Object clazz)
		{
			const string __id = "serialize.(Ljava/lang/Object;)Lcom/galvivo/common/model/Data;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((clazz == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject is asked for the Data wrapper type here, so the returned reference is
				// wrapped as Data and not as a plain Java.Lang.Object.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Common.Model.Data> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (clazz);
			}
		}

		/// <summary>
		/// Same as the one-argument serialize, with a Charset passed second.
		/// </summary>
		[Android.Runtime.Register ("serialize", "(Ljava/lang/Object;Ljava/nio/charset/Charset;)Lcom/galvivo/common/model/Data;", "")]
		public static unsafe global::Com.Galvivo.Common.Model.Data Serialize (global::Java.Lang.Object clazz, global::Java.Nio.Charset.Charset charset)
		{
			const string __id = "serialize.(Ljava/lang/Object;Ljava/nio/charset/Charset;)Lcom/galvivo/common/model/Data;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((clazz == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((charset == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) charset).Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Common.Model.Data> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (clazz);
				global::System.GC.KeepAlive (charset);
			}
		}

		/// <summary>
		/// Shared per-class table. XAPeerMembers, keyed by the JNI class name, resolves the Java
		/// class and caches the method IDs for the __id keys above. Being static readonly, it is
		/// created once, when the type is first used.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/galvivo/common/util/SerializeUtils", typeof (SerializeUtils));

		/// <summary>
		/// Wrapper for the nested Java class SerializeUtils$Companion, with the same serialize and
		/// deserialize overloads as instance methods. It has its own _members table because its
		/// Java class differs from the outer one.
		/// </summary>
		[Android.Runtime.Register ("com/galvivo/common/util/SerializeUtils$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			internal new static nint class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
			/// <summary>Creates a new instance of the Companion class.</summary>
			internal Companion (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}
			/// <summary>
			/// Constructor taking a Kotlin DefaultConstructorMarker, which is only passed along. A
			/// null marker is accepted and sent as a zero handle.
			/// </summary>
			[Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (
					(global::System.IntPtr) 0,
					(global::Android.Runtime.JniHandleOwnership) 0)
			{
				// Same early return as the outer constructor, for a wrapper already bound to a
				// Java object.
				if (base.Handle != global::System.IntPtr.Zero)
					return;
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// Unlike the outer constructor, the argument array goes to both
					// StartCreateInstance and FinishCreateInstance, because this signature has one
					// parameter.
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
					SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker reachable until construction is done.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			/// <summary>
			/// Instance form of the TypeToken deserialize. It runs on the Java Companion object
			/// behind this wrapper, so the wrapper must be bound to a live Java instance.
			/// </summary>
			[Android.Runtime.Register ("deserialize", "(Lcom/galvivo/common/model/Data;Lcom/google/gson/reflect/TypeToken;)Ljava/lang/Object;", "")]
			[Java.Interop.JavaTypeParameters (new string [] {"T"})]
			public unsafe global::Java.Lang.Object Deserialize (global::Com.Galvivo.Common.Model.Data data, global::Google.Gson.Reflect.TypeToken type)
			{
				const string __id = "deserialize.(Lcom/galvivo/common/model/Data;Lcom/google/gson/reflect/TypeToken;)Ljava/lang/Object;";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
					__args [0] = new global::Java.Interop.JniArgumentValue ((data == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
					__args [1] = new global::Java.Interop.JniArgumentValue ((type == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
					// A nonvirtual invocation calls the Java Companion implementation on this
					// instance directly, without dispatch to any override.
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (data);
					global::System.GC.KeepAlive (type);
				}
			}

			/// <summary>
			/// Instance TypeToken overload with a Charset as third argument, using the same
			/// nonvirtual call.
			/// </summary>
			[Android.Runtime.Register ("deserialize", "(Lcom/galvivo/common/model/Data;Lcom/google/gson/reflect/TypeToken;Ljava/nio/charset/Charset;)Ljava/lang/Object;", "")]
			[Java.Interop.JavaTypeParameters (new string [] {"T"})]
			public unsafe global::Java.Lang.Object Deserialize (global::Com.Galvivo.Common.Model.Data data, global::Google.Gson.Reflect.TypeToken type, global::Java.Nio.Charset.Charset charset)
			{
				const string __id = "deserialize.(Lcom/galvivo/common/model/Data;Lcom/google/gson/reflect/TypeToken;Ljava/nio/charset/Charset;)Ljava/lang/Object;";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
					__args [0] = new global::Java.Interop.JniArgumentValue ((data == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
					__args [1] = new global::Java.Interop.JniArgumentValue ((type == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
					__args [2] = new global::Java.Interop.JniArgumentValue ((charset == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) charset).Handle);
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (data);
					global::System.GC.KeepAlive (type);
					global::System.GC.KeepAlive (charset);
				}
			}

			/// <summary>
			/// Instance overload that takes the target type as a java.lang.Class. The result is
			/// untyped, as in the static form.
			/// </summary>
			[Android.Runtime.Register ("deserialize", "(Lcom/galvivo/common/model/Data;Ljava/lang/Class;)Ljava/lang/Object;", "")]
			[Java.Interop.JavaTypeParameters (new string [] {"T"})]
			public unsafe global::Java.Lang.Object Deserialize (global::Com.Galvivo.Common.Model.Data data, global::Java.Lang.Class clazz)
			{
				const string __id = "deserialize.(Lcom/galvivo/common/model/Data;Ljava/lang/Class;)Ljava/lang/Object;";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
					__args [0] = new global::Java.Interop.JniArgumentValue ((data == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
					__args [1] = new global::Java.Interop.JniArgumentValue ((clazz == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (data);
					global::System.GC.KeepAlive (clazz);
				}
			}

			/// <summary>
			/// Instance Class-plus-Charset overload. The three slots follow the signature order.
			/// </summary>
			[Android.Runtime.Register ("deserialize", "(Lcom/galvivo/common/model/Data;Ljava/lang/Class;Ljava/nio/charset/Charset;)Ljava/lang/Object;", "")]
			[Java.Interop.JavaTypeParameters (new string [] {"T"})]
			public unsafe global::Java.Lang.Object Deserialize (global::Com.Galvivo.Common.Model.Data data, global::Java.Lang.Class clazz, global::Java.Nio.Charset.Charset charset)
			{
				const string __id = "deserialize.(Lcom/galvivo/common/model/Data;Ljava/lang/Class;Ljava/nio/charset/Charset;)Ljava/lang/Object;";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
					__args [0] = new global::Java.Interop.JniArgumentValue ((data == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
					__args [1] = new global::Java.Interop.JniArgumentValue ((clazz == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
					__args [2] = new global::Java.Interop.JniArgumentValue ((charset == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) charset).Handle);
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (data);
					global::System.GC.KeepAlive (clazz);
					global::System.GC.KeepAlive (charset);
				}
			}

			/// <summary>
			/// Instance form of serialize. Its result is wrapped as Data, as in the static form.
			/// </summary>
			[Android.Runtime.Register ("serialize", "(Ljava/lang/Object;)Lcom/galvivo/common/model/Data;", "")]
			public unsafe global::Com.Galvivo.Common.Model.Data Serialize (global::Java.Lang.Object clazz)
			{
				const string __id = "serialize.(Ljava/lang/Object;)Lcom/galvivo/common/model/Data;";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((clazz == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Common.Model.Data> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (clazz);
				}
			}

			/// <summary>
			/// Instance serialize with a Charset passed second.
			/// </summary>
			[Android.Runtime.Register ("serialize", "(Ljava/lang/Object;Ljava/nio/charset/Charset;)Lcom/galvivo/common/model/Data;", "")]
			public unsafe global::Com.Galvivo.Common.Model.Data Serialize (global::Java.Lang.Object clazz, global::Java.Nio.Charset.Charset charset)
			{
				const string __id = "serialize.(Ljava/lang/Object;Ljava/nio/charset/Charset;)Lcom/galvivo/common/model/Data;";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
					__args [0] = new global::Java.Interop.JniArgumentValue ((clazz == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
					__args [1] = new global::Java.Interop.JniArgumentValue ((charset == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) charset).Handle);
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Common.Model.Data> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (clazz);
					global::System.GC.KeepAlive (charset);
				}
			}

			/// <summary>
			/// Member table for the Companion's Java class. Its method IDs are kept apart from the
			/// outer class's even where the __id strings match.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/galvivo/common/util/SerializeUtils$Companion", typeof (Companion));
		}
	}
}
