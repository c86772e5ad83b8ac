/*
 * Exposes the Java class com.galvivo.crypto.foundation.KeyInfo to C# as a managed peer whose
 * methods and field reach the Java object through JNI. Calls flow two ways. Outward, each public
 * member names a Java method or field by a "name.signature" key, invokes it through the shared
 * _members table, and wraps any returned reference as a managed AlgId or KeyInfo peer. Inward,
 * each virtual member has a static cached delegate, a handler getter named in its Register
 * attribute, and an n_ callback that finds the managed instance for a JNI handle and calls the
 * virtual member, so a C# subclass override answers calls made from Java. The cCtx field is read
 * and written directly on the Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

	/// <summary>
	/// Binds this type to the Java class name. DoNotGenerateAcw=true means no Java wrapper class is
	/// produced for KeyInfo itself, so instances point at the real Java class, while a C# subclass
	/// still gets its own wrapper through which its overrides are reached.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/KeyInfo", DoNotGenerateAcw=true)]
	public class KeyInfo : global::Java.Lang.Object, global::Java.Lang.IAutoCloseable {
		/// <summary>
		/// Caches the delegate Java calls for isCompound when a managed subclass overrides it. It
		/// stays null until the runtime first asks for the handler, and the static reference keeps
		/// the delegate alive while native code may still call it.
		/// </summary>
		static Delegate? cb_isCompound;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on IsCompound. The runtime calls it by
		/// that name when registering native methods for an overriding subclass, so renaming it
		/// without updating the attribute breaks the link.
		/// </summary>
		static Delegate GetIsCompoundHandler ()
		{
			// JNINativeWrapper wraps n_IsCompound so a managed exception raised during the
			// callback is handled by the wrapper instead of escaping across the JNI boundary. The
			// _JniMarshal_PP_Z cast fixes the shape: two pointers in, boolean out.
			if (cb_isCompound == null)
				cb_isCompound = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsCompound);
			return cb_isCompound;
		}
 
		/// <summary>
		/// Entry point Java calls: jnienv is the calling thread's JNI environment and native__this
		/// the Java object. The JVM frees local references passed into a native method when it
		/// returns.
		/// </summary>
		static bool n_IsCompound (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the reference owned by the caller, so the peer lookup neither
			// keeps nor deletes it.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Goes through the virtual property so the subclass override produces the value Java
			// receives.
			return __this.IsCompound;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyInfo']/method[@name='isCompound' and count(parameter)=0]"
		public virtual unsafe bool IsCompound {
			// ()Z is the JNI signature: no arguments and a boolean result. The third argument
			// names the handler getter above.
			[Register ("isCompound", "()Z", "GetIsCompoundHandler")]
			get {
				// The key joins the Java name and signature with a dot. _members resolves it to a
				// JNI method ID, so both parts must match the Java method exactly or the lookup
				// fails when the property is first read.
				const string __id = "isCompound.()Z";
			
				// Passes no arguments (null). When the instance's runtime type is KeyInfo, this is
				// an ordinary virtual call. For a C# subclass, it calls KeyInfo's Java
				// implementation non-virtually, so a base call from an override does not loop back
				// into that override.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Callback cache for isCompoundHybrid, filled on the first handler request like the one
		/// above.
		/// </summary>
		static Delegate? cb_isCompoundHybrid;
#pragma warning disable 0169
		static Delegate GetIsCompoundHybridHandler ()
		{
			if (cb_isCompoundHybrid == null)
				cb_isCompoundHybrid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsCompoundHybrid);
			return cb_isCompoundHybrid;
		}
 
		/// <summary>
		/// Resolves the peer for the Java handle and returns its IsCompoundHybrid value to Java.
		/// </summary>
		static bool n_IsCompoundHybrid (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsCompoundHybrid;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyInfo']/method[@name='isCompoundHybrid' and count(parameter)=0]"
		public virtual unsafe bool IsCompoundHybrid {
			[Register ("isCompoundHybrid", "()Z", "GetIsCompoundHybridHandler")]
			get {
				const string __id = "isCompoundHybrid.()Z";
			
				// Nothing is cached. Each read is a fresh JNI call, so the value can change
				// between reads if the Java object changes.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// One static delegate serves every instance, because the instance arrives as native__this
		/// on each call.
		/// </summary>
		static Delegate? cb_isCompoundHybridCipher;
#pragma warning disable 0169
		static Delegate GetIsCompoundHybridCipherHandler ()
		{
			if (cb_isCompoundHybridCipher == null)
				cb_isCompoundHybridCipher = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsCompoundHybridCipher);
			return cb_isCompoundHybridCipher;
		}
 
		static bool n_IsCompoundHybridCipher (IntPtr jnienv, IntPtr native__this)
		{
			// Handle lookup with DoNotTransfer, as in every callback here: the peer never owns the
			// reference Java passed in.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsCompoundHybridCipher;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyInfo']/method[@name='isCompoundHybridCipher' and count(parameter)=0]"
		public virtual unsafe bool IsCompoundHybridCipher {
			[Register ("isCompoundHybridCipher", "()Z", "GetIsCompoundHybridCipherHandler")]
			get {
				const string __id = "isCompoundHybridCipher.()Z";
			
				// A false result is Java's answer, not a failure signal. Java exceptions surface
				// as managed exceptions from the invoke call instead.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Callback cache for isCompoundHybridSigner, following the same lazy pattern.
		/// </summary>
		static Delegate? cb_isCompoundHybridSigner;
#pragma warning disable 0169
		static Delegate GetIsCompoundHybridSignerHandler ()
		{
			if (cb_isCompoundHybridSigner == null)
				cb_isCompoundHybridSigner = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsCompoundHybridSigner);
			return cb_isCompoundHybridSigner;
		}
 
		static bool n_IsCompoundHybridSigner (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsCompoundHybridSigner;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyInfo']/method[@name='isCompoundHybridSigner' and count(parameter)=0]"
		public virtual unsafe bool IsCompoundHybridSigner {
			[Register ("isCompoundHybridSigner", "()Z", "GetIsCompoundHybridSignerHandler")]
			get {
				const string __id = "isCompoundHybridSigner.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// isHybrid and the hybrid queries after it use the same cache, handler, callback and
		/// invoke layout as the compound queries above.
		/// </summary>
		static Delegate? cb_isHybrid;
#pragma warning disable 0169
		static Delegate GetIsHybridHandler ()
		{
			if (cb_isHybrid == null)
				cb_isHybrid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsHybrid);
			return cb_isHybrid;
		}
 
		static bool n_IsHybrid (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsHybrid;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyInfo']/method[@name='isHybrid' and count(parameter)=0]"
		public virtual unsafe bool IsHybrid {
			[Register ("isHybrid", "()Z", "GetIsHybridHandler")]
			get {
				const string __id = "isHybrid.()Z";
			
				// Returns the boolean exactly as the Java method produced it.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Callback cache for isHybridPostQuantum.
		/// </summary>
		static Delegate? cb_isHybridPostQuantum;
#pragma warning disable 0169
		static Delegate GetIsHybridPostQuantumHandler ()
		{
			if (cb_isHybridPostQuantum == null)
				cb_isHybridPostQuantum = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsHybridPostQuantum);
			return cb_isHybridPostQuantum;
		}
 
		static bool n_IsHybridPostQuantum (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsHybridPostQuantum;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyInfo']/method[@name='isHybridPostQuantum' and count(parameter)=0]"
		public virtual unsafe bool IsHybridPostQuantum {
			[Register ("isHybridPostQuantum", "()Z", "GetIsHybridPostQuantumHandler")]
			get {
				const string __id = "isHybridPostQuantum.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Callback cache for isHybridPostQuantumCipher.
		/// </summary>
		static Delegate? cb_isHybridPostQuantumCipher;
#pragma warning disable 0169
		static Delegate GetIsHybridPostQuantumCipherHandler ()
		{
			if (cb_isHybridPostQuantumCipher == null)
				cb_isHybridPostQuantumCipher = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsHybridPostQuantumCipher);
			return cb_isHybridPostQuantumCipher;
		}
 
		static bool n_IsHybridPostQuantumCipher (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsHybridPostQuantumCipher;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyInfo']/method[@name='isHybridPostQuantumCipher' and count(parameter)=0]"
		public virtual unsafe bool IsHybridPostQuantumCipher {
			[Register ("isHybridPostQuantumCipher", "()Z", "GetIsHybridPostQuantumCipherHandler")]
			get {
				const string __id = "isHybridPostQuantumCipher.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Callback cache for isHybridPostQuantumSigner, the last of the boolean queries.
		/// </summary>
		static Delegate? cb_isHybridPostQuantumSigner;
#pragma warning disable 0169
		static Delegate GetIsHybridPostQuantumSignerHandler ()
		{
			if (cb_isHybridPostQuantumSigner == null)
				cb_isHybridPostQuantumSigner = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsHybridPostQuantumSigner);
			return cb_isHybridPostQuantumSigner;
		}
 
		static bool n_IsHybridPostQuantumSigner (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsHybridPostQuantumSigner;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyInfo']/method[@name='isHybridPostQuantumSigner' and count(parameter)=0]"
		public virtual unsafe bool IsHybridPostQuantumSigner {
			[Register ("isHybridPostQuantumSigner", "()Z", "GetIsHybridPostQuantumSignerHandler")]
			get {
				const string __id = "isHybridPostQuantumSigner.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cache for the algId callback. Its _JniMarshal_PP_L shape returns a reference (IntPtr)
		/// instead of a boolean.
		/// </summary>
		static Delegate? cb_algId;
#pragma warning disable 0169
		static Delegate GetAlgIdHandler ()
		{
			if (cb_algId == null)
				cb_algId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AlgId);
			return cb_algId;
		}
 
		/// <summary>
		/// Returns a handle to Java. ToLocalJniHandle makes a new local reference for the AlgId
		/// peer, or gives IntPtr.Zero when AlgId returns null, which Java sees as null.
		/// </summary>
		static IntPtr n_AlgId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AlgId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyInfo']/method[@name='algId' and count(parameter)=0]"
		[Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId? AlgId ()
		{
			// The signature ends in the Java class AlgId, so the Java method must return that type
			// for the ID lookup to succeed.
			const string __id = "algId.()Lcom/galvivo/crypto/foundation/AlgId;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef hands the returned local reference over to the peer lookup, which
			// takes it over. A null Java result gives a zero handle and so a null AlgId. If a
			// managed peer already exists for that Java object, it is returned.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for close, so a C# override of Close can be reached from Java.
		/// </summary>
		static Delegate? cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}
 
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Lets a close call made by Java code reach a C# override of Close.
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyInfo']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// ()V means no arguments and no result. Close only forwards to Java close. Disposing
			// this peer does not call it, so a caller who needs the Java close must call Close
			// directly.
			const string __id = "close.()V";
		
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// compoundCipherAlgId and the AlgId queries after it use the same reference-returning
		/// layout as AlgId: the PP_L delegate, ToLocalJniHandle out to Java, and TransferLocalRef
		/// back in.
		/// </summary>
		static Delegate? cb_compoundCipherAlgId;
#pragma warning disable 0169
		static Delegate GetCompoundCipherAlgIdHandler ()
		{
			if (cb_compoundCipherAlgId == null)
				cb_compoundCipherAlgId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CompoundCipherAlgId);
			return cb_compoundCipherAlgId;
		}
 
		static IntPtr n_CompoundCipherAlgId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CompoundCipherAlgId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyInfo']/method[@name='compoundCipherAlgId' and count(parameter)=0]"
		[Register ("compoundCipherAlgId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetCompoundCipherAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId? CompoundCipherAlgId ()
		{
			const string __id = "compoundCipherAlgId.()Lcom/galvivo/crypto/foundation/AlgId;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Nullable result: a null Java reference becomes null here, so callers must check it
			// before use.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for compoundHybridCipherFirstKeyAlgId. The second-key query below pairs
		/// with it and has the same layout.
		/// </summary>
		static Delegate? cb_compoundHybridCipherFirstKeyAlgId;
#pragma warning disable 0169
		static Delegate GetCompoundHybridCipherFirstKeyAlgIdHandler ()
		{
			if (cb_compoundHybridCipherFirstKeyAlgId == null)
				cb_compoundHybridCipherFirstKeyAlgId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CompoundHybridCipherFirstKeyAlgId);
			return cb_compoundHybridCipherFirstKeyAlgId;
		}
 
		static IntPtr n_CompoundHybridCipherFirstKeyAlgId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CompoundHybridCipherFirstKeyAlgId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyInfo']/method[@name='compoundHybridCipherFirstKeyAlgId' and count(parameter)=0]"
		[Register ("compoundHybridCipherFirstKeyAlgId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetCompoundHybridCipherFirstKeyAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId? CompoundHybridCipherFirstKeyAlgId ()
		{
			const string __id = "compoundHybridCipherFirstKeyAlgId.()Lcom/galvivo/crypto/foundation/AlgId;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for compoundHybridCipherSecondKeyAlgId.
		/// </summary>
		static Delegate? cb_compoundHybridCipherSecondKeyAlgId;
#pragma warning disable 0169
		static Delegate GetCompoundHybridCipherSecondKeyAlgIdHandler ()
		{
			if (cb_compoundHybridCipherSecondKeyAlgId == null)
				cb_compoundHybridCipherSecondKeyAlgId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CompoundHybridCipherSecondKeyAlgId);
			return cb_compoundHybridCipherSecondKeyAlgId;
		}
 
		static IntPtr n_CompoundHybridCipherSecondKeyAlgId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CompoundHybridCipherSecondKeyAlgId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyInfo']/method[@name='compoundHybridCipherSecondKeyAlgId' and count(parameter)=0]"
		[Register ("compoundHybridCipherSecondKeyAlgId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetCompoundHybridCipherSecondKeyAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId? CompoundHybridCipherSecondKeyAlgId ()
		{
			const string __id = "compoundHybridCipherSecondKeyAlgId.()Lcom/galvivo/crypto/foundation/AlgId;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The signer first and second key queries mirror the cipher pair above, with their own
		/// cache, handler and callback each.
		/// </summary>
		static Delegate? cb_compoundHybridSignerFirstKeyAlgId;
#pragma warning disable 0169
		static Delegate GetCompoundHybridSignerFirstKeyAlgIdHandler ()
		{
			if (cb_compoundHybridSignerFirstKeyAlgId == null)
				cb_compoundHybridSignerFirstKeyAlgId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CompoundHybridSignerFirstKeyAlgId);
			return cb_compoundHybridSignerFirstKeyAlgId;
		}
 
		static IntPtr n_CompoundHybridSignerFirstKeyAlgId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CompoundHybridSignerFirstKeyAlgId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyInfo']/method[@name='compoundHybridSignerFirstKeyAlgId' and count(parameter)=0]"
		[Register ("compoundHybridSignerFirstKeyAlgId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetCompoundHybridSignerFirstKeyAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId? CompoundHybridSignerFirstKeyAlgId ()
		{
			const string __id = "compoundHybridSignerFirstKeyAlgId.()Lcom/galvivo/crypto/foundation/AlgId;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_compoundHybridSignerSecondKeyAlgId;
#pragma warning disable 0169
		static Delegate GetCompoundHybridSignerSecondKeyAlgIdHandler ()
		{
			if (cb_compoundHybridSignerSecondKeyAlgId == null)
				cb_compoundHybridSignerSecondKeyAlgId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CompoundHybridSignerSecondKeyAlgId);
			return cb_compoundHybridSignerSecondKeyAlgId;
		}
 
		static IntPtr n_CompoundHybridSignerSecondKeyAlgId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CompoundHybridSignerSecondKeyAlgId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyInfo']/method[@name='compoundHybridSignerSecondKeyAlgId' and count(parameter)=0]"
		[Register ("compoundHybridSignerSecondKeyAlgId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetCompoundHybridSignerSecondKeyAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId? CompoundHybridSignerSecondKeyAlgId ()
		{
			const string __id = "compoundHybridSignerSecondKeyAlgId.()Lcom/galvivo/crypto/foundation/AlgId;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for compoundSignerAlgId.
		/// </summary>
		static Delegate? cb_compoundSignerAlgId;
#pragma warning disable 0169
		static Delegate GetCompoundSignerAlgIdHandler ()
		{
			if (cb_compoundSignerAlgId == null)
				cb_compoundSignerAlgId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CompoundSignerAlgId);
			return cb_compoundSignerAlgId;
		}
 
		static IntPtr n_CompoundSignerAlgId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CompoundSignerAlgId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyInfo']/method[@name='compoundSignerAlgId' and count(parameter)=0]"
		[Register ("compoundSignerAlgId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetCompoundSignerAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId? CompoundSignerAlgId ()
		{
			const string __id = "compoundSignerAlgId.()Lcom/galvivo/crypto/foundation/AlgId;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// A Register attribute with only a name marks a Java field, not a method. The property has
		/// no handler, so a C# subclass cannot intercept Java's own reads or writes of cCtx.
		/// </summary>
		[global::Android.Runtime.Register ("cCtx")]
		public long CCtx {
			get {
				// J is the JNI type code for a Java long, and the key name.J resolves to the field
				// ID.
				const string __id = "cCtx.J";
				// Reads the Java field directly over JNI, without running any Java method.
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "cCtx.J";
				// Writes value straight into the Java field. No Java method runs, so the write is
				// neither checked nor signalled to the Java object.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyInfo']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getInstance", "(J)Lcom/galvivo/crypto/foundation/KeyInfo;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.KeyInfo? GetInstance (long cCtx)
		{
			// Static factory: (J) takes a long and returns a KeyInfo. The empty connector in
			// Register means Java has no callback into C# for it, and it cannot be overridden.
			const string __id = "getInstance.(J)Lcom/galvivo/crypto/foundation/KeyInfo;";
			// stackalloc places the single argument on the stack instead of the heap. The buffer
			// lives until this method returns, which covers the synchronous call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (cCtx);
			// Calls the static Java method on the KeyInfo class itself, so no instance is needed.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Takes ownership of the returned local reference. A null Java result yields null, and
			// an existing managed peer for the same Java object is reused.
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for hybridFirstKeyAlgId. hybridSecondKeyAlgId below pairs with it and has
		/// the same layout.
		/// </summary>
		static Delegate? cb_hybridFirstKeyAlgId;
#pragma warning disable 0169
		static Delegate GetHybridFirstKeyAlgIdHandler ()
		{
			if (cb_hybridFirstKeyAlgId == null)
				cb_hybridFirstKeyAlgId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_HybridFirstKeyAlgId);
			return cb_hybridFirstKeyAlgId;
		}
 
		static IntPtr n_HybridFirstKeyAlgId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.HybridFirstKeyAlgId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyInfo']/method[@name='hybridFirstKeyAlgId' and count(parameter)=0]"
		[Register ("hybridFirstKeyAlgId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetHybridFirstKeyAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId? HybridFirstKeyAlgId ()
		{
			const string __id = "hybridFirstKeyAlgId.()Lcom/galvivo/crypto/foundation/AlgId;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for hybridSecondKeyAlgId.
		/// </summary>
		static Delegate? cb_hybridSecondKeyAlgId;
#pragma warning disable 0169
		static Delegate GetHybridSecondKeyAlgIdHandler ()
		{
			if (cb_hybridSecondKeyAlgId == null)
				cb_hybridSecondKeyAlgId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_HybridSecondKeyAlgId);
			return cb_hybridSecondKeyAlgId;
		}
 
		static IntPtr n_HybridSecondKeyAlgId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.HybridSecondKeyAlgId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyInfo']/method[@name='hybridSecondKeyAlgId' and count(parameter)=0]"
		[Register ("hybridSecondKeyAlgId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetHybridSecondKeyAlgIdHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.Foundation.AlgId? HybridSecondKeyAlgId ()
		{
			const string __id = "hybridSecondKeyAlgId.()Lcom/galvivo/crypto/foundation/AlgId;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.AlgId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Handle of the Java class reference held by _members. The new modifier hides the base
		/// class_ref, so code in this type gets KeyInfo's class rather than java.lang.Object's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Reports KeyInfo's Java class handle to the base class, taken from the same _members
		/// table.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type recorded in _members, which is typeof(KeyInfo).
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap a Java object that already exists, such as one returned by
		/// GetInstance. The transfer argument says whether this peer takes over javaReference or
		/// leaves it with the caller.
		/// </summary>
		protected KeyInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyInfo']/constructor[@name='KeyInfo' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe KeyInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Identifies Java's no-argument constructor.
			const string __id = "()V";

			// A non-zero handle means the peer is being built around a Java object that already
			// exists, such as a Java-created instance of a C# subclass. Returning here keeps a
			// second Java object from being created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// For KeyInfo itself this creates and constructs the Java object at once. For a C#
			// subclass, it allocates that subclass's Java class and leaves the constructor call to
			// FinishCreateInstance.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// Maps the peer to the new reference before any Java constructor code runs, so
			// callbacks made during construction find this instance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// On the subclass path this runs the Java constructor on the allocated object. For
			// KeyInfo itself, construction has already happened.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='KeyInfo']/constructor[@name='KeyInfo' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.AlgInfo']]"
		[Register (".ctor", "(Lcom/galvivo/crypto/foundation/AlgInfo;)V", "")]
		public unsafe KeyInfo (global::Com.Galvivo.Crypto.Foundation.IAlgInfo? algInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Signature of the Java constructor that takes an AlgInfo.
			const string __id = "(Lcom/galvivo/crypto/foundation/AlgInfo;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null algInfo is passed as a null Java reference. Otherwise it must be a
				// Java.Lang.Object, because the cast throws InvalidCastException for any other
				// IAlgInfo implementation.
				__args [0] = new JniArgumentValue ((algInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) (object) algInfo).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// The same argument buffer goes in again so the subclass path can call the
				// matching Java constructor with algInfo.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps algInfo reachable until the JNI calls finish. Only its raw handle was
				// passed, so without this the collector could release that handle mid-call.
				global::System.GC.KeepAlive (algInfo);
			}
		}

		/// <summary>
		/// Member table for com/galvivo/crypto/foundation/KeyInfo. It resolves and keeps the
		/// name.signature keys used above as JNI method and field IDs, and records typeof(KeyInfo)
		/// as the declaring type used to choose virtual or non-virtual calls. Being static
		/// readonly, it is built when the type is initialized, before any member above runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/foundation/KeyInfo", typeof (KeyInfo));
	}
}
