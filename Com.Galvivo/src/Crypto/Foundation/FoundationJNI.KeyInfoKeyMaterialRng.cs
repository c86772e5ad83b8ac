/*
 * Binds a set of Java methods, named with keyInfo_ and keyMaterialRng_ prefixes, into managed
 * code; every one except the two parameterless constructors and the AlgInfo overload takes a long
 * first argument. For each Java method there can be up to three cooperating members. A public
 * virtual method calls into Java through _members.InstanceMethods using a "name.signature" id. A
 * static n_ callback is what Java invokes for that method when a managed subclass overrides it,
 * and it resolves the managed peer and calls the same virtual method. A static Get...Handler
 * builds that callback's delegate once and caches it in a cb_ field. Object results cross the
 * boundary as local JNI references whose ownership passes to the receiving side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

    public partial class FoundationJNI : Java.Lang.Object {

        /// <summary>
        /// The Register triple gives the Java method name, its JNI signature (one long in, an AlgId
        /// reference out) and the name of the static method that supplies the callback delegate
        /// when this virtual method is overridden in managed code; all three must agree with the
        /// Java declaration.
        /// </summary>
        [Register("keyInfo_compoundHybridCipherFirstKeyAlgId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetKeyInfo_compoundHybridCipherFirstKeyAlgId_JHandler")]
        public virtual unsafe AlgId KeyInfo_compoundHybridCipherFirstKeyAlgId(long p0) {
            // The id joins the Java method name and its JNI signature with a dot, and _members
            // uses it to look up the Java method, so a typo or a signature change on the Java side
            // makes the lookup fail at run time rather than at compile time.
            const string __id = "keyInfo_compoundHybridCipherFirstKeyAlgId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
            // The argument block lives on the stack for this call only, with one slot per Java
            // parameter; it needs no freeing and must not be kept past the return.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // p0 goes across unchanged as a JNI long; nothing on the managed side checks its
            // value.
            __args[0] = new JniArgumentValue(p0);
            // The call dispatches virtually on the Java object behind this wrapper, so a Java-side
            // override of the method is what runs; the result is a local JNI reference.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
            // TransferLocalRef hands the local reference to the new AlgId wrapper, which becomes
            // responsible for releasing it, so __rm must not be used or released again after this
            // line.
            return Java.Lang.Object.GetObject<AlgId>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Builds the callback delegate on the first request and returns the same cached instance
        /// afterwards. Its _JniMarshal_PPJ_L type matches the n_ method's shape: JNI environment,
        /// Java this, a long, and a reference returned.
        /// </summary>
        private static Delegate GetKeyInfo_compoundHybridCipherSecondKeyAlgId_JHandler() {
            // The cb_ field being null is the only signal that the delegate has not yet been
            // built; once it is set, this branch is skipped on every later request.
            if (cb_keyInfo_compoundHybridCipherSecondKeyAlgId_J == null)
                cb_keyInfo_compoundHybridCipherSecondKeyAlgId_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_L(n_KeyInfo_compoundHybridCipherSecondKeyAlgId_J));
            return cb_keyInfo_compoundHybridCipherSecondKeyAlgId_J;
        }

        /// <summary>
        /// Runs when Java calls this method on an object whose managed class overrides it; jnienv
        /// and native__this come from the Java caller's frame.
        /// </summary>
        private static IntPtr n_KeyInfo_compoundHybridCipherSecondKeyAlgId_J(IntPtr jnienv, IntPtr native__this, long p0) {
            // DoNotTransfer is used because native__this belongs to the calling Java frame; the
            // managed peer only looks it up and must not release it.
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle creates a fresh local reference from the managed result for Java to
            // receive, while the managed AlgId object keeps its own reference.
            return JNIEnv.ToLocalJniHandle(__this.KeyInfo_compoundHybridCipherSecondKeyAlgId(p0));
        }

        /// <summary>
        /// Same one-long-in, AlgId-out shape as the first-key getter, and only the Java method name
        /// differs, so the Register name, the handler name and the __id string must be changed
        /// together.
        /// </summary>
        [Register("keyInfo_compoundHybridCipherSecondKeyAlgId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetKeyInfo_compoundHybridCipherSecondKeyAlgId_JHandler")]
        public virtual unsafe AlgId KeyInfo_compoundHybridCipherSecondKeyAlgId(long p0) {
            const string __id = "keyInfo_compoundHybridCipherSecondKeyAlgId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
            // As in the first-key getter, the returned wrapper owns the local reference taken from
            // the Java result.
            return Java.Lang.Object.GetObject<AlgId>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// The handler name here has to equal the third Register argument on the matching virtual
        /// method, or the override callback for it cannot be found.
        /// </summary>
        private static Delegate GetKeyInfo_compoundHybridSignerFirstKeyAlgId_JHandler() {
            if (cb_keyInfo_compoundHybridSignerFirstKeyAlgId_J == null)
                cb_keyInfo_compoundHybridSignerFirstKeyAlgId_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_L(n_KeyInfo_compoundHybridSignerFirstKeyAlgId_J));
            return cb_keyInfo_compoundHybridSignerFirstKeyAlgId_J;
        }

        /// <summary>
        /// Like the other n_ callbacks, this routes Java's call back into the virtual method, so a
        /// managed override of KeyInfo_compoundHybridSignerFirstKeyAlgId is what answers Java.
        /// </summary>
        private static IntPtr n_KeyInfo_compoundHybridSignerFirstKeyAlgId_J(IntPtr jnienv, IntPtr native__this, long p0) {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.KeyInfo_compoundHybridSignerFirstKeyAlgId(p0));
        }

        /// <summary>
        /// One long goes in and an AlgId reference comes back, exactly like the cipher getters
        /// above.
        /// </summary>
        [Register("keyInfo_compoundHybridSignerFirstKeyAlgId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetKeyInfo_compoundHybridSignerFirstKeyAlgId_JHandler")]
        public virtual unsafe AlgId KeyInfo_compoundHybridSignerFirstKeyAlgId(long p0) {
            const string __id = "keyInfo_compoundHybridSignerFirstKeyAlgId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
            // Ownership of the returned local reference passes to the managed AlgId wrapper here.
            return Java.Lang.Object.GetObject<AlgId>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Creates the delegate for the signer second-key callback once and then reuses it.
        /// </summary>
        private static Delegate GetKeyInfo_compoundHybridSignerSecondKeyAlgId_JHandler() {
            if (cb_keyInfo_compoundHybridSignerSecondKeyAlgId_J == null)
                cb_keyInfo_compoundHybridSignerSecondKeyAlgId_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_L(n_KeyInfo_compoundHybridSignerSecondKeyAlgId_J));
            return cb_keyInfo_compoundHybridSignerSecondKeyAlgId_J;
        }

        private static IntPtr n_KeyInfo_compoundHybridSignerSecondKeyAlgId_J(IntPtr jnienv, IntPtr native__this, long p0) {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The value returned to Java is a new local reference, independent of the managed
            // object's own handle.
            return JNIEnv.ToLocalJniHandle(__this.KeyInfo_compoundHybridSignerSecondKeyAlgId(p0));
        }

        /// <summary>
        /// The JNI signature "(J)L...AlgId;" again means one long parameter and an AlgId result.
        /// </summary>
        [Register("keyInfo_compoundHybridSignerSecondKeyAlgId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetKeyInfo_compoundHybridSignerSecondKeyAlgId_JHandler")]
        public virtual unsafe AlgId KeyInfo_compoundHybridSignerSecondKeyAlgId(long p0) {
            const string __id = "keyInfo_compoundHybridSignerSecondKeyAlgId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
            return Java.Lang.Object.GetObject<AlgId>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate factory for keyInfo_compoundSignerAlgId; this method, unlike the four getters
        /// above, has no first/second variant in its name.
        /// </summary>
        private static Delegate GetKeyInfo_compoundSignerAlgId_JHandler() {
            if (cb_keyInfo_compoundSignerAlgId_J == null)
                cb_keyInfo_compoundSignerAlgId_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_L(n_KeyInfo_compoundSignerAlgId_J));
            return cb_keyInfo_compoundSignerAlgId_J;
        }

        private static IntPtr n_KeyInfo_compoundSignerAlgId_J(IntPtr jnienv, IntPtr native__this, long p0) {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed override's AlgId result into a local JNI reference for the Java
            // caller.
            return JNIEnv.ToLocalJniHandle(__this.KeyInfo_compoundSignerAlgId(p0));
        }

        [Register("keyInfo_compoundSignerAlgId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetKeyInfo_compoundSignerAlgId_JHandler")]
        public virtual unsafe AlgId KeyInfo_compoundSignerAlgId(long p0) {
            const string __id = "keyInfo_compoundSignerAlgId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
            // The managed AlgId wrapper takes over the local reference that Java returned.
            return Java.Lang.Object.GetObject<AlgId>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Same lazily cached delegate pattern, here for the keyInfo_hybridFirstKeyAlgId callback.
        /// </summary>
        private static Delegate GetKeyInfo_hybridFirstKeyAlgId_JHandler() {
            if (cb_keyInfo_hybridFirstKeyAlgId_J == null)
                cb_keyInfo_hybridFirstKeyAlgId_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_L(n_KeyInfo_hybridFirstKeyAlgId_J));
            return cb_keyInfo_hybridFirstKeyAlgId_J;
        }

        private static IntPtr n_KeyInfo_hybridFirstKeyAlgId_J(IntPtr jnienv, IntPtr native__this, long p0) {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Resolves the managed peer without taking ownership, calls its override and returns a
            // new local reference to Java.
            return JNIEnv.ToLocalJniHandle(__this.KeyInfo_hybridFirstKeyAlgId(p0));
        }

        /// <summary>
        /// Non-compound counterpart in naming to the compound getters, with the same long-in,
        /// AlgId-out signature.
        /// </summary>
        [Register("keyInfo_hybridFirstKeyAlgId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetKeyInfo_hybridFirstKeyAlgId_JHandler")]
        public virtual unsafe AlgId KeyInfo_hybridFirstKeyAlgId(long p0) {
            const string __id = "keyInfo_hybridFirstKeyAlgId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
            return Java.Lang.Object.GetObject<AlgId>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate factory paired with KeyInfo_hybridSecondKeyAlgId below.
        /// </summary>
        private static Delegate GetKeyInfo_hybridSecondKeyAlgId_JHandler() {
            if (cb_keyInfo_hybridSecondKeyAlgId_J == null)
                cb_keyInfo_hybridSecondKeyAlgId_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_L(n_KeyInfo_hybridSecondKeyAlgId_J));
            return cb_keyInfo_hybridSecondKeyAlgId_J;
        }

        private static IntPtr n_KeyInfo_hybridSecondKeyAlgId_J(IntPtr jnienv, IntPtr native__this, long p0) {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.KeyInfo_hybridSecondKeyAlgId(p0));
        }

        /// <summary>
        /// Binds keyInfo_hybridSecondKeyAlgId; the two hybrid getters differ only in the Java
        /// method they name.
        /// </summary>
        [Register("keyInfo_hybridSecondKeyAlgId", "(J)Lcom/galvivo/crypto/foundation/AlgId;", "GetKeyInfo_hybridSecondKeyAlgId_JHandler")]
        public virtual unsafe AlgId KeyInfo_hybridSecondKeyAlgId(long p0) {
            const string __id = "keyInfo_hybridSecondKeyAlgId.(J)Lcom/galvivo/crypto/foundation/AlgId;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
            return Java.Lang.Object.GetObject<AlgId>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// _JniMarshal_PPJ_Z marks a callback that takes a long and returns a JNI boolean (Z),
        /// matching the bool-returning n_ method below.
        /// </summary>
        private static Delegate GetKeyInfo_isCompound_JHandler() {
            if (cb_keyInfo_isCompound_J == null)
                cb_keyInfo_isCompound_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_Z(n_KeyInfo_isCompound_J));
            return cb_keyInfo_isCompound_J;
        }

        private static bool n_KeyInfo_isCompound_J(IntPtr jnienv, IntPtr native__this, long p0) {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A bool result crosses back to Java directly, so no reference has to be created or
            // released.
            return __this.KeyInfo_isCompound(p0);
        }

        /// <summary>
        /// The signature "(J)Z" is one long parameter and a boolean result.
        /// </summary>
        [Register("keyInfo_isCompound", "(J)Z", "GetKeyInfo_isCompound_JHandler")]
        public virtual unsafe bool KeyInfo_isCompound(long p0) {
            const string __id = "keyInfo_isCompound.(J)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // InvokeVirtualBooleanMethod returns the primitive directly, so unlike the AlgId
            // getters there is no local reference to take ownership of.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
        }

        /// <summary>
        /// Same boolean callback shape as keyInfo_isCompound, cached in its own cb_ field.
        /// </summary>
        private static Delegate GetKeyInfo_isCompoundHybrid_JHandler() {
            if (cb_keyInfo_isCompoundHybrid_J == null)
                cb_keyInfo_isCompoundHybrid_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_Z(n_KeyInfo_isCompoundHybrid_J));
            return cb_keyInfo_isCompoundHybrid_J;
        }

        private static bool n_KeyInfo_isCompoundHybrid_J(IntPtr jnienv, IntPtr native__this, long p0) {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.KeyInfo_isCompoundHybrid(p0);
        }

        [Register("keyInfo_isCompoundHybrid", "(J)Z", "GetKeyInfo_isCompoundHybrid_JHandler")]
        public virtual unsafe bool KeyInfo_isCompoundHybrid(long p0) {
            const string __id = "keyInfo_isCompoundHybrid.(J)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // Result is the Java method's boolean, passed through without change.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
        }

        /// <summary>
        /// Boolean callback delegate for keyInfo_isCompoundHybridCipher.
        /// </summary>
        private static Delegate GetKeyInfo_isCompoundHybridCipher_JHandler() {
            if (cb_keyInfo_isCompoundHybridCipher_J == null)
                cb_keyInfo_isCompoundHybridCipher_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_Z(n_KeyInfo_isCompoundHybridCipher_J));
            return cb_keyInfo_isCompoundHybridCipher_J;
        }

        private static bool n_KeyInfo_isCompoundHybridCipher_J(IntPtr jnienv, IntPtr native__this, long p0) {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.KeyInfo_isCompoundHybridCipher(p0);
        }

        /// <summary>
        /// Binds keyInfo_isCompoundHybridCipher with the same "(J)Z" shape as the other is-queries.
        /// </summary>
        [Register("keyInfo_isCompoundHybridCipher", "(J)Z", "GetKeyInfo_isCompoundHybridCipher_JHandler")]
        public virtual unsafe bool KeyInfo_isCompoundHybridCipher(long p0) {
            const string __id = "keyInfo_isCompoundHybridCipher.(J)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
        }

        /// <summary>
        /// Boolean callback delegate for keyInfo_isCompoundHybridSigner.
        /// </summary>
        private static Delegate GetKeyInfo_isCompoundHybridSigner_JHandler() {
            if (cb_keyInfo_isCompoundHybridSigner_J == null)
                cb_keyInfo_isCompoundHybridSigner_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_Z(n_KeyInfo_isCompoundHybridSigner_J));
            return cb_keyInfo_isCompoundHybridSigner_J;
        }

        private static bool n_KeyInfo_isCompoundHybridSigner_J(IntPtr jnienv, IntPtr native__this, long p0) {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.KeyInfo_isCompoundHybridSigner(p0);
        }

        /// <summary>
        /// Binds keyInfo_isCompoundHybridSigner, a long-in, boolean-out query.
        /// </summary>
        [Register("keyInfo_isCompoundHybridSigner", "(J)Z", "GetKeyInfo_isCompoundHybridSigner_JHandler")]
        public virtual unsafe bool KeyInfo_isCompoundHybridSigner(long p0) {
            const string __id = "keyInfo_isCompoundHybridSigner.(J)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
        }

        /// <summary>
        /// Boolean callback delegate for keyInfo_isHybrid.
        /// </summary>
        private static Delegate GetKeyInfo_isHybrid_JHandler() {
            if (cb_keyInfo_isHybrid_J == null)
                cb_keyInfo_isHybrid_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_Z(n_KeyInfo_isHybrid_J));
            return cb_keyInfo_isHybrid_J;
        }

        private static bool n_KeyInfo_isHybrid_J(IntPtr jnienv, IntPtr native__this, long p0) {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.KeyInfo_isHybrid(p0);
        }

        /// <summary>
        /// Binds keyInfo_isHybrid; the answer comes entirely from the Java side.
        /// </summary>
        [Register("keyInfo_isHybrid", "(J)Z", "GetKeyInfo_isHybrid_JHandler")]
        public virtual unsafe bool KeyInfo_isHybrid(long p0) {
            const string __id = "keyInfo_isHybrid.(J)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
        }

        /// <summary>
        /// Boolean callback delegate for keyInfo_isHybridPostQuantum.
        /// </summary>
        private static Delegate GetKeyInfo_isHybridPostQuantum_JHandler() {
            if (cb_keyInfo_isHybridPostQuantum_J == null)
                cb_keyInfo_isHybridPostQuantum_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_Z(n_KeyInfo_isHybridPostQuantum_J));
            return cb_keyInfo_isHybridPostQuantum_J;
        }

        private static bool n_KeyInfo_isHybridPostQuantum_J(IntPtr jnienv, IntPtr native__this, long p0) {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.KeyInfo_isHybridPostQuantum(p0);
        }

        /// <summary>
        /// Binds keyInfo_isHybridPostQuantum with the "(J)Z" signature.
        /// </summary>
        [Register("keyInfo_isHybridPostQuantum", "(J)Z", "GetKeyInfo_isHybridPostQuantum_JHandler")]
        public virtual unsafe bool KeyInfo_isHybridPostQuantum(long p0) {
            const string __id = "keyInfo_isHybridPostQuantum.(J)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
        }

        /// <summary>
        /// Boolean callback delegate for keyInfo_isHybridPostQuantumCipher.
        /// </summary>
        private static Delegate GetKeyInfo_isHybridPostQuantumCipher_JHandler() {
            if (cb_keyInfo_isHybridPostQuantumCipher_J == null)
                cb_keyInfo_isHybridPostQuantumCipher_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_Z(n_KeyInfo_isHybridPostQuantumCipher_J));
            return cb_keyInfo_isHybridPostQuantumCipher_J;
        }

        private static bool n_KeyInfo_isHybridPostQuantumCipher_J(IntPtr jnienv, IntPtr native__this, long p0) {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.KeyInfo_isHybridPostQuantumCipher(p0);
        }

        /// <summary>
        /// Binds keyInfo_isHybridPostQuantumCipher; like every query here it returns the Java
        /// boolean unchanged.
        /// </summary>
        [Register("keyInfo_isHybridPostQuantumCipher", "(J)Z", "GetKeyInfo_isHybridPostQuantumCipher_JHandler")]
        public virtual unsafe bool KeyInfo_isHybridPostQuantumCipher(long p0) {
            const string __id = "keyInfo_isHybridPostQuantumCipher.(J)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
        }

        /// <summary>
        /// Boolean callback delegate for keyInfo_isHybridPostQuantumSigner.
        /// </summary>
        private static Delegate GetKeyInfo_isHybridPostQuantumSigner_JHandler() {
            if (cb_keyInfo_isHybridPostQuantumSigner_J == null)
                cb_keyInfo_isHybridPostQuantumSigner_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_Z(n_KeyInfo_isHybridPostQuantumSigner_J));
            return cb_keyInfo_isHybridPostQuantumSigner_J;
        }

        private static bool n_KeyInfo_isHybridPostQuantumSigner_J(IntPtr jnienv, IntPtr native__this, long p0) {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.KeyInfo_isHybridPostQuantumSigner(p0);
        }

        /// <summary>
        /// Binds keyInfo_isHybridPostQuantumSigner, the last of the boolean is-queries in this
        /// block.
        /// </summary>
        [Register("keyInfo_isHybridPostQuantumSigner", "(J)Z", "GetKeyInfo_isHybridPostQuantumSigner_JHandler")]
        public virtual unsafe bool KeyInfo_isHybridPostQuantumSigner(long p0) {
            const string __id = "keyInfo_isHybridPostQuantumSigner.(J)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
        }

        /// <summary>
        /// _JniMarshal_PP_J is the shape for a callback with no arguments beyond env and this that
        /// returns a long.
        /// </summary>
        private static Delegate GetKeyInfo_newHandler() {
            if (cb_keyInfo_new == null)
                cb_keyInfo_new = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_J(n_KeyInfo_new));
            return cb_keyInfo_new;
        }

        private static long n_KeyInfo_new(IntPtr jnienv, IntPtr native__this) {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The long result goes straight back to Java; no reference handling is needed.
            return __this.KeyInfo_new();
        }

        /// <summary>
        /// Signature "()J" means no parameters and a long result; it is overloaded below by an
        /// AlgInfo-taking form with the same Java name.
        /// </summary>
        [Register("keyInfo_new", "()J", "GetKeyInfo_newHandler")]
        public virtual unsafe long KeyInfo_new() {
            const string __id = "keyInfo_new.()J";
            // A null argument pointer is passed because the Java method takes no parameters, so no
            // stack block is allocated.
            return _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
        }

        /// <summary>
        /// _JniMarshal_PPL_J covers one object reference in and a long out; the long suffix in the
        /// field name encodes the parameter type to keep the two keyInfo_new overloads apart.
        /// </summary>
        private static Delegate GetKeyInfo_new_Lcom_galvivo_crypto_foundation_AlgInfo_Handler() {
            if (cb_keyInfo_new_Lcom_galvivo_crypto_foundation_AlgInfo_ == null)
                cb_keyInfo_new_Lcom_galvivo_crypto_foundation_AlgInfo_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_J(n_KeyInfo_new_Lcom_galvivo_crypto_foundation_AlgInfo_));
            return cb_keyInfo_new_Lcom_galvivo_crypto_foundation_AlgInfo_;
        }

        private static long n_KeyInfo_new_Lcom_galvivo_crypto_foundation_AlgInfo_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0) {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The incoming AlgInfo reference is wrapped as IAlgInfo without taking ownership,
            // since it belongs to the Java caller.
            var p0 = Java.Lang.Object.GetObject<IAlgInfo>(native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.KeyInfo_new(p0);
        }

        /// <summary>
        /// Both overloads share the Java name keyInfo_new, so only the JNI signature inside __id
        /// tells them apart.
        /// </summary>
        [Register("keyInfo_new", "(Lcom/galvivo/crypto/foundation/AlgInfo;)J", "GetKeyInfo_new_Lcom_galvivo_crypto_foundation_AlgInfo_Handler")]
        public virtual unsafe long KeyInfo_new(IAlgInfo p0) {
            const string __id = "keyInfo_new.(Lcom/galvivo/crypto/foundation/AlgInfo;)J";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null p0 is sent as a Java null (IntPtr.Zero); a non-null p0 is cast to
                // Java.Lang.Object to read its Handle, so an IAlgInfo implementation not derived
                // from Java.Lang.Object throws InvalidCastException here.
                __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                return _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, __args);
            } finally {
                // Keeps p0 reachable until the Java call has returned, so its wrapper, and with it
                // the handle just passed, cannot be collected mid-call; the finally runs even if
                // the call throws.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// _JniMarshal_PPJ_V is the shape for a callback taking a long and returning nothing.
        /// </summary>
        private static Delegate GetKeyMaterialRng_close_JHandler() {
            if (cb_keyMaterialRng_close_J == null)
                cb_keyMaterialRng_close_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_V(n_KeyMaterialRng_close_J));
            return cb_keyMaterialRng_close_J;
        }

        private static void n_KeyMaterialRng_close_J(IntPtr jnienv, IntPtr native__this, long p0) {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A void callback has nothing to convert back; the override is simply called.
            __this.KeyMaterialRng_close(p0);
        }

        /// <summary>
        /// Signature "(J)V": one long in, no result.
        /// </summary>
        [Register("keyMaterialRng_close", "(J)V", "GetKeyMaterialRng_close_JHandler")]
        public virtual unsafe void KeyMaterialRng_close(long p0) {
            const string __id = "keyMaterialRng_close.(J)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // Nothing is returned, so any outcome of keyMaterialRng_close shows only as side
            // effects on the Java side or as an exception.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// No-argument, long-returning callback delegate, the same shape as keyInfo_new.
        /// </summary>
        private static Delegate GetKeyMaterialRng_newHandler() {
            if (cb_keyMaterialRng_new == null)
                cb_keyMaterialRng_new = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_J(n_KeyMaterialRng_new));
            return cb_keyMaterialRng_new;
        }

        private static long n_KeyMaterialRng_new(IntPtr jnienv, IntPtr native__this) {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.KeyMaterialRng_new();
        }

        /// <summary>
        /// Binds keyMaterialRng_new, "()J", mirroring the parameterless KeyInfo_new.
        /// </summary>
        [Register("keyMaterialRng_new", "()J", "GetKeyMaterialRng_newHandler")]
        public virtual unsafe long KeyMaterialRng_new() {
            const string __id = "keyMaterialRng_new.()J";
            // No parameters, so the argument pointer is null.
            return _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
        }

        /// <summary>
        /// _JniMarshal_PPJI_L takes a long then an int and returns a reference, matching the
        /// "(JI)[B" Java signature.
        /// </summary>
        private static Delegate GetKeyMaterialRng_random_JIHandler() {
            if (cb_keyMaterialRng_random_JI == null)
                cb_keyMaterialRng_random_JI = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJI_L(n_KeyMaterialRng_random_JI));
            return cb_keyMaterialRng_random_JI;
        }

        private static IntPtr n_KeyMaterialRng_random_JI(IntPtr jnienv, IntPtr native__this, long p0, int p1) {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // JNIEnv.NewArray builds a Java byte array from the managed override's byte[] and
            // returns its reference to the Java caller.
            return JNIEnv.NewArray(__this.KeyMaterialRng_random(p0, p1));
        }

        [Register("keyMaterialRng_random", "(JI)[B", "GetKeyMaterialRng_random_JIHandler")]
        public virtual unsafe byte[] KeyMaterialRng_random(long p0, int p1) {
            const string __id = "keyMaterialRng_random.(JI)[B";
            // Two slots, filled in the same order as the JNI signature lists them (J then I);
            // swapping them would send the values to the wrong Java parameters.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
            // JNIEnv.GetArray turns the returned Java byte[] reference into a managed byte[] and,
            // through TransferLocalRef, takes over releasing that local reference.
            return (byte[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        /// <summary>
        /// Void callback delegate for keyMaterialRng_reseed, with the same shape as
        /// keyMaterialRng_close.
        /// </summary>
        private static Delegate GetKeyMaterialRng_reseed_JHandler() {
            if (cb_keyMaterialRng_reseed_J == null)
                cb_keyMaterialRng_reseed_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_V(n_KeyMaterialRng_reseed_J));
            return cb_keyMaterialRng_reseed_J;
        }

        private static void n_KeyMaterialRng_reseed_J(IntPtr jnienv, IntPtr native__this, long p0) {
            var __this = Java.Lang.Object.GetObject<FoundationJNI>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.KeyMaterialRng_reseed(p0);
        }

        /// <summary>
        /// Signature "(J)V": one long in, no result.
        /// </summary>
        [Register("keyMaterialRng_reseed", "(J)V", "GetKeyMaterialRng_reseed_JHandler")]
        public virtual unsafe void KeyMaterialRng_reseed(long p0) {
            const string __id = "keyMaterialRng_reseed.(J)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// _JniMarshal_PPJL_V takes a long and an object reference and returns nothing; the JarrayB
        /// suffix names the long plus byte[] parameters of keyMaterialRng_resetKeyMaterial.
        /// </summary>
        private static Delegate GetKeyMaterialRng_resetKeyMaterial_JarrayBHandler() {
            if (cb_keyMaterialRng_resetKeyMaterial_JarrayB == null)
                cb_keyMaterialRng_resetKeyMaterial_JarrayB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJL_V(n_KeyMaterialRng_resetKeyMaterial_JarrayB));
            return cb_keyMaterialRng_resetKeyMaterial_JarrayB;
        }
    }
}
