/*
 * Wraps Java objects that implement four interfaces of the com.galvivo.crypto.foundation package
 * (PrivateKey, PublicKey, Random, SaltedKdf) so that managed code can call them through their C#
 * interfaces. Each invoker checks in its constructor that the Java handle implements the expected
 * interface, keeps a global reference to the object's runtime class, and looks up each Java method
 * ID on first use, caching it per instance. Outgoing calls marshal arguments and results with
 * JNIEnv helpers, copying byte arrays in both directions. The static n_ methods run the reverse
 * path: they take a call arriving from Java and forward it to the managed implementation of the
 * same interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='PrivateKey']"
	[Register ("com/galvivo/crypto/foundation/PrivateKey", DoNotGenerateAcw=true)]
	internal class IPrivateKeyInvoker : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IPrivateKey {
		/// <summary>
		/// Peer metadata keyed by the Java interface name; it supplies both the Java class handle
		/// used by Validate and the managed type reported as ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/PrivateKey", typeof (IPrivateKeyInvoker));

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, which is the concrete Java
		/// class and not the interface. Every GetMethodID lookup below runs against it, and Dispose
		/// deletes it. It is zero only before the constructor body runs and after Dispose.
		/// </summary>
		nint class_ref;

		/// <summary>
		/// Handle of the interface class itself, used only for the instance check in Validate. It
		/// belongs to _members, so this class never deletes it.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the shared static metadata so the base Java.Lang.Object machinery resolves
		/// members against the PrivateKey interface.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the concrete runtime class captured in the constructor, rather than
		/// the interface class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports IPrivateKeyInvoker as the managed type that corresponds to this peer.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Turns a raw handle into an IPrivateKey; the transfer value says whether the wrapper
		/// takes over the caller's reference or leaves it to the caller.
		/// </summary>
		public static global::Com.Galvivo.Crypto.Foundation.IPrivateKey? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor argument, so a wrong handle is rejected before any peer
		/// state is set up. For example, a handle to an object that only implements PublicKey fails
		/// here with InvalidCastException, and the message names the Java class it actually has.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				 {
				throw new global::System.InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.galvivo.crypto.foundation.PrivateKey'.");
			}
			    return handle;
		}

		/// <summary>
		/// Releases the class reference this invoker owns before the base Dispose handles the
		/// object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check keeps a second Dispose from deleting the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			// Clearing the field makes any later Dispose call skip the delete.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate has already run by the time this body executes, so Handle is known to implement
		/// PrivateKey.
		/// </summary>
		public IPrivateKeyInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid within the current JNI
			// frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Promoting it to a global reference lets class_ref outlive this call and be reused by
			// every later method lookup.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local copy is no longer needed once the global one exists; deleting it keeps the
			// thread's local reference table from growing.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for the Java-to-managed extractPublicKey path, built on first request and then
		/// reused.
		/// </summary>
		static Delegate? cb_extractPublicKey;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_ExtractPublicKey with JNINativeWrapper.CreateDelegate on the first call and
		/// returns the same cached delegate on every later call.
		/// </summary>
		static Delegate GetExtractPublicKeyHandler ()
		{
			if (cb_extractPublicKey == null)
				cb_extractPublicKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ExtractPublicKey);
			return cb_extractPublicKey;
		}

		/// <summary>
		/// Entry point for a call that arrives from Java: jnienv is the JNI environment and
		/// native__this is the Java object being called.
		/// </summary>
		static IntPtr n_ExtractPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with the Java caller. The managed
			// result is converted to a local JNI handle because that is what a native method hands
			// back to Java.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.ExtractPublicKey ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for extractPublicKey; zero means it has not been looked up yet. It is
		/// stored per instance because class_ref can differ between instances.
		/// </summary>
		IntPtr id_extractPublicKey;
		public unsafe global::Com.Galvivo.Crypto.Foundation.IPublicKey ExtractPublicKey ()
		{
			// The descriptor "()Lcom/galvivo/crypto/foundation/PublicKey;" means no arguments and
			// a PublicKey object as the result; it must match the Java declaration or the lookup
			// fails.
			if (id_extractPublicKey == IntPtr.Zero)
				id_extractPublicKey = JNIEnv.GetMethodID (class_ref, "extractPublicKey", "()Lcom/galvivo/crypto/foundation/PublicKey;");
			// CallObjectMethod returns a local reference, and TransferLocalRef hands it to
			// GetObject so the wrapper takes ownership of it. The trailing ! only silences the
			// nullable warning and adds no runtime check.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (JNIEnv.CallObjectMethod (Handle, id_extractPublicKey), JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_isValid;
#pragma warning disable 0169
		static Delegate GetIsValidHandler ()
		{
			if (cb_isValid == null)
				cb_isValid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsValid);
			return cb_isValid;
		}

		/// <summary>
		/// Java-side entry for isValid; it reads the managed property on the peer found for
		/// native__this.
		/// </summary>
		static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.IsValid;
		}
#pragma warning restore 0169

		IntPtr id_isValid;
		/// <summary>
		/// Each read calls the Java isValid method again; the result is not cached, only the method
		/// ID is.
		/// </summary>
		public unsafe bool IsValid {
			get {
				if (id_isValid == IntPtr.Zero)
					id_isValid = JNIEnv.GetMethodID (class_ref, "isValid", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isValid);
			}
		}

		static Delegate? cb_algId;
#pragma warning disable 0169
		static Delegate GetAlgIdHandler ()
		{
			if (cb_algId == null)
				cb_algId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AlgId);
			return cb_algId;
		}

		static IntPtr n_AlgId (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.AlgId ());
		}
#pragma warning restore 0169

		IntPtr id_algId;
		/// <summary>
		/// Same lazy lookup and ownership handling as ExtractPublicKey, with the result wrapped as
		/// the concrete AlgId class instead of an interface.
		/// </summary>
		public unsafe global::Com.Galvivo.Crypto.Foundation.AlgId AlgId ()
		{
			if (id_algId == IntPtr.Zero)
				id_algId = JNIEnv.GetMethodID (class_ref, "algId", "()Lcom/galvivo/crypto/foundation/AlgId;");
			// The wrapper takes the returned local reference via TransferLocalRef, so nothing here
			// deletes it.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (JNIEnv.CallObjectMethod (Handle, id_algId), JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_algInfo;
#pragma warning disable 0169
		static Delegate GetAlgInfoHandler ()
		{
			if (cb_algInfo == null)
				cb_algInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AlgInfo);
			return cb_algInfo;
		}

		static IntPtr n_AlgInfo (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.AlgInfo ());
		}
#pragma warning restore 0169

		IntPtr id_algInfo;
		/// <summary>
		/// Returns the Java object's AlgInfo wrapped as IAlgInfo, with its method ID cached in
		/// id_algInfo after the first call.
		/// </summary>
		public unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo AlgInfo ()
		{
			if (id_algInfo == IntPtr.Zero)
				id_algInfo = JNIEnv.GetMethodID (class_ref, "algInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;");
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (JNIEnv.CallObjectMethod (Handle, id_algInfo), JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_bitlen;
#pragma warning disable 0169
		static Delegate GetBitlenHandler ()
		{
			if (cb_bitlen == null)
				cb_bitlen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Bitlen);
			return cb_bitlen;
		}

		static int n_Bitlen (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Bitlen ();
		}
#pragma warning restore 0169

		IntPtr id_bitlen;
		/// <summary>
		/// "()I" marks a Java int result, which CallIntMethod returns as a C# int with no further
		/// conversion.
		/// </summary>
		public unsafe int Bitlen ()
		{
			if (id_bitlen == IntPtr.Zero)
				id_bitlen = JNIEnv.GetMethodID (class_ref, "bitlen", "()I");
			return JNIEnv.CallIntMethod (Handle, id_bitlen);
		}

		static Delegate? cb_len;
#pragma warning disable 0169
		static Delegate GetLenHandler ()
		{
			if (cb_len == null)
				cb_len = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Len);
			return cb_len;
		}

		static int n_Len (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPrivateKey> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Len ();
		}
#pragma warning restore 0169

		IntPtr id_len;
		/// <summary>
		/// Same pattern as Bitlen, but calls the Java len method and caches its method ID
		/// separately in id_len.
		/// </summary>
		public unsafe int Len ()
		{
			if (id_len == IntPtr.Zero)
				id_len = JNIEnv.GetMethodID (class_ref, "len", "()I");
			return JNIEnv.CallIntMethod (Handle, id_len);
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='PublicKey']"
	[Register ("com/galvivo/crypto/foundation/PublicKey", DoNotGenerateAcw=true)]
	internal class IPublicKeyInvoker : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IPublicKey {
		/// <summary>
		/// Metadata for the PublicKey interface. This invoker repeats the PrivateKey pattern, with
		/// the same members except extractPublicKey.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/PublicKey", typeof (IPublicKeyInvoker));

		/// <summary>
		/// Global reference to the concrete class of the wrapped public key; it is created in the
		/// constructor and deleted in Dispose.
		/// </summary>
		nint class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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

		public static global::Com.Galvivo.Crypto.Foundation.IPublicKey? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException before construction goes on if the handle does not implement
		/// PublicKey.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				 {
				throw new global::System.InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.galvivo.crypto.foundation.PublicKey'.");
			}
			    return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Captures the object's runtime class as a global reference, then frees the temporary
		/// local reference.
		/// </summary>
		public IPublicKeyInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_isValid;
#pragma warning disable 0169
		static Delegate GetIsValidHandler ()
		{
			if (cb_isValid == null)
				cb_isValid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsValid);
			return cb_isValid;
		}

		static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards an isValid call from Java to the managed IPublicKey found for native__this,
			// without taking ownership of that reference.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.IsValid;
		}
#pragma warning restore 0169

		IntPtr id_isValid;
		public unsafe bool IsValid {
			get {
				if (id_isValid == IntPtr.Zero)
					id_isValid = JNIEnv.GetMethodID (class_ref, "isValid", "()Z");
				// Calls the Java isValid on every read; only the method ID is kept between calls.
				return JNIEnv.CallBooleanMethod (Handle, id_isValid);
			}
		}

		static Delegate? cb_algId;
#pragma warning disable 0169
		static Delegate GetAlgIdHandler ()
		{
			if (cb_algId == null)
				cb_algId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AlgId);
			return cb_algId;
		}

		static IntPtr n_AlgId (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.AlgId ());
		}
#pragma warning restore 0169

		IntPtr id_algId;
		public unsafe global::Com.Galvivo.Crypto.Foundation.AlgId AlgId ()
		{
			if (id_algId == IntPtr.Zero)
				id_algId = JNIEnv.GetMethodID (class_ref, "algId", "()Lcom/galvivo/crypto/foundation/AlgId;");
			// The returned local reference is handed to the AlgId wrapper, which takes ownership
			// of it.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (JNIEnv.CallObjectMethod (Handle, id_algId), JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_algInfo;
#pragma warning disable 0169
		static Delegate GetAlgInfoHandler ()
		{
			if (cb_algInfo == null)
				cb_algInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AlgInfo);
			return cb_algInfo;
		}

		static IntPtr n_AlgInfo (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.AlgInfo ());
		}
#pragma warning restore 0169

		IntPtr id_algInfo;
		public unsafe global::Com.Galvivo.Crypto.Foundation.IAlgInfo AlgInfo ()
		{
			if (id_algInfo == IntPtr.Zero)
				id_algInfo = JNIEnv.GetMethodID (class_ref, "algInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;");
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IAlgInfo> (JNIEnv.CallObjectMethod (Handle, id_algInfo), JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_bitlen;
#pragma warning disable 0169
		static Delegate GetBitlenHandler ()
		{
			if (cb_bitlen == null)
				cb_bitlen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Bitlen);
			return cb_bitlen;
		}

		static int n_Bitlen (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Bitlen ();
		}
#pragma warning restore 0169

		IntPtr id_bitlen;
		/// <summary>
		/// Returns the int from the Java bitlen method, resolved against this instance's class_ref
		/// on the first call.
		/// </summary>
		public unsafe int Bitlen ()
		{
			if (id_bitlen == IntPtr.Zero)
				id_bitlen = JNIEnv.GetMethodID (class_ref, "bitlen", "()I");
			return JNIEnv.CallIntMethod (Handle, id_bitlen);
		}

		static Delegate? cb_len;
#pragma warning disable 0169
		static Delegate GetLenHandler ()
		{
			if (cb_len == null)
				cb_len = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Len);
			return cb_len;
		}

		static int n_Len (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IPublicKey> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Len ();
		}
#pragma warning restore 0169

		IntPtr id_len;
		/// <summary>
		/// Returns the int from the Java len method, with the method ID cached in id_len after the
		/// first lookup.
		/// </summary>
		public unsafe int Len ()
		{
			if (id_len == IntPtr.Zero)
				id_len = JNIEnv.GetMethodID (class_ref, "len", "()I");
			return JNIEnv.CallIntMethod (Handle, id_len);
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Random']"
	[Register ("com/galvivo/crypto/foundation/Random", DoNotGenerateAcw=true)]
	internal class IRandomInvoker : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.IRandom {
		/// <summary>
		/// Metadata for the Random interface, which has two Java members: random(int) and reseed().
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/Random", typeof (IRandomInvoker));

		nint class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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

		public static global::Com.Galvivo.Crypto.Foundation.IRandom? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				 {
				throw new global::System.InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.galvivo.crypto.foundation.Random'.");
			}
			    return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Checks the handle against the Random interface, then keeps a global reference to its
		/// concrete class for the method lookups below.
		/// </summary>
		public IRandomInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_random_I;
#pragma warning disable 0169
		static Delegate GetRandom_IHandler ()
		{
			if (cb_random_I == null)
				cb_random_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Random_I);
			return cb_random_I;
		}

		/// <summary>
		/// p0 arrives from Java as a plain int and is passed on to the managed Random unchanged.
		/// </summary>
		static IntPtr n_Random_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The managed byte array cannot be handed to Java directly, so NewArray builds a Java
			// byte array from it and returns that handle.
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Random (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for random(int); zero until the first call of Random.
		/// </summary>
		IntPtr id_random_I;
		public unsafe byte[] Random (int p0)
		{
			if (id_random_I == IntPtr.Zero)
				id_random_I = JNIEnv.GetMethodID (class_ref, "random", "(I)[B");
			// A single JValue on the stack holds the one argument; it lives only until this method
			// returns, which is enough for the synchronous JNI call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// GetArray copies the returned Java array into a new managed byte[]; TransferLocalRef
			// lets it take ownership of the returned local reference.
			var __rm = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_random_I, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// If the Java method returned null, the cast gives null and the ! does not change
			// that.
			return __rm!;
		}

		static Delegate? cb_reseed;
#pragma warning disable 0169
		static Delegate GetReseedHandler ()
		{
			if (cb_reseed == null)
				cb_reseed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Reseed);
			return cb_reseed;
		}

		static void n_Reseed (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards a reseed call from Java to the managed implementation; there is no result
			// to convert.
			global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.IRandom> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Reseed ();
		}
#pragma warning restore 0169

		IntPtr id_reseed;
		/// <summary>
		/// Calls the Java reseed method with no arguments, looking up its method ID on the first
		/// call.
		/// </summary>
		public unsafe void Reseed ()
		{
			if (id_reseed == IntPtr.Zero)
				id_reseed = JNIEnv.GetMethodID (class_ref, "reseed", "()V");
			JNIEnv.CallVoidMethod (Handle, id_reseed);
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='SaltedKdf']"
	[Register ("com/galvivo/crypto/foundation/SaltedKdf", DoNotGenerateAcw=true)]
	internal class ISaltedKdfInvoker : global::Java.Lang.Object, global::Com.Galvivo.Crypto.Foundation.ISaltedKdf {
		/// <summary>
		/// Metadata for the SaltedKdf interface, whose three members all take a byte array from the
		/// caller.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/SaltedKdf", typeof (ISaltedKdfInvoker));

		nint class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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

		public static global::Com.Galvivo.Crypto.Foundation.ISaltedKdf? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ISaltedKdf> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				 {
				throw new global::System.InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.galvivo.crypto.foundation.SaltedKdf'.");
			}
			    return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Rejects handles that do not implement SaltedKdf, then keeps a global reference to the
		/// object's concrete class.
		/// </summary>
		public ISaltedKdfInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_reset_arrayBI;
#pragma warning disable 0169
		static Delegate GetReset_arrayBIHandler ()
		{
			if (cb_reset_arrayBI == null)
				cb_reset_arrayBI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_Reset_arrayBI);
			return cb_reset_arrayBI;
		}

		/// <summary>
		/// Java-side entry for reset(byte[], int); native_p0 is a reference to the caller's Java
		/// byte array.
		/// </summary>
		static void n_Reset_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ISaltedKdf> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a new managed byte[]; with DoNotTransfer the Java caller
			// keeps ownership of native_p0.
			var p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The ! only silences the nullable warning, so a null array from Java reaches Reset as
			// null.
			__this.Reset (p0!, p1);
			// Copying back after the call makes any in-place change the managed code made to p0
			// visible in the Java caller's array.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		IntPtr id_reset_arrayBI;
		/// <summary>
		/// Hands p0 to Java as a fresh Java array and afterwards copies that array back into p0, so
		/// changes made by the Java side end up in the caller's buffer.
		/// </summary>
		public unsafe void Reset (byte[] p0, int p1)
		{
			if (id_reset_arrayBI == IntPtr.Zero)
				id_reset_arrayBI = JNIEnv.GetMethodID (class_ref, "reset", "([BI)V");
			// NewArray creates a Java copy of p0 and returns a local reference that this method
			// must release.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			// "([BI)V" means a byte array and an int as arguments, with no result.
			JNIEnv.CallVoidMethod (Handle, id_reset_arrayBI, __args);
			if (p0 != null) {
				// Copying back is needed because the Java method worked on its own array, not on
				// p0. For example, if it overwrote the 16-byte buffer, only this copy puts those
				// 16 bytes into p0.
				JNIEnv.CopyArray (native_p0, p0);
				// The Java array is only needed for the call, so its local reference is deleted as
				// soon as the copy back is done.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_setInfo_arrayB;
#pragma warning disable 0169
		static Delegate GetSetInfo_arrayBHandler ()
		{
			if (cb_setInfo_arrayB == null)
				cb_setInfo_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetInfo_arrayB);
			return cb_setInfo_arrayB;
		}

		/// <summary>
		/// Java-side entry for setInfo(byte[]): it copies the Java array to managed memory, calls
		/// SetInfo, and writes the array back afterwards.
		/// </summary>
		static void n_SetInfo_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ISaltedKdf> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetInfo (p0!);
			// The write-back runs only when the Java caller passed an array; with null there is
			// nothing to update.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		IntPtr id_setInfo_arrayB;
		/// <summary>
		/// Passes p0 to Java as a copied array and syncs any change back into p0 once the call
		/// returns.
		/// </summary>
		public unsafe void SetInfo (byte[] p0)
		{
			if (id_setInfo_arrayB == IntPtr.Zero)
				id_setInfo_arrayB = JNIEnv.GetMethodID (class_ref, "setInfo", "([B)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_setInfo_arrayB, __args);
			// Syncing back and releasing the local reference both happen only when p0 is not null.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_derive_arrayBI;
#pragma warning disable 0169
		static Delegate GetDerive_arrayBIHandler ()
		{
			if (cb_derive_arrayBI == null)
				cb_derive_arrayBI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_Derive_arrayBI);
			return cb_derive_arrayBI;
		}

		/// <summary>
		/// Java-side entry for derive(byte[], int), which returns a new byte array to Java.
		/// </summary>
		static IntPtr n_Derive_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.ISaltedKdf> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed result is converted to a new Java array before p0 is written back, so
			// the handle returned to Java does not depend on the write-back.
			var __ret = JNIEnv.NewArray (__this.Derive (p0!, p1));
			// This write-back only affects the input array; the result array is a separate object.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			// The handle returned is the Java array built from the managed result, not the input
			// array.
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_derive_arrayBI;
		/// <summary>
		/// Sends p0 and p1 to the Java derive method and returns its byte array result as a managed
		/// copy, after refreshing p0 from the Java copy of the input.
		/// </summary>
		public unsafe byte[] Derive (byte[] p0, int p1)
		{
			if (id_derive_arrayBI == IntPtr.Zero)
				id_derive_arrayBI = JNIEnv.GetMethodID (class_ref, "derive", "([BI)[B");
			// The input is copied into a new Java array so the Java method gets its own object;
			// this method releases that reference further down.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			// The result is copied into managed memory before the input is synced back; GetArray
			// takes ownership of the returned local reference.
			var __rm = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_derive_arrayBI, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// The input copy is synced back into p0 and then released, following the same steps as
			// Reset and SetInfo.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			// Returns the managed copy of the Java result; a null from Java comes back as null
			// here.
			return __rm!;
		}

	}
}
