using Android.Runtime;
using Java.Interop;
using Java.Lang;

using System;

namespace Com.Galvivo.Crypto.Foundation
{
    /// <summary>
    /// Bound to the Java type AuthEncrypt; it shares the auth tag length contract of
    /// ICipherAuthInfo with IAuthDecrypt.
    /// </summary>
    [Android.Runtime.Register("com/galvivo/crypto/foundation/AuthEncrypt", "", "Com.Galvivo.Crypto.Foundation.IAuthEncryptInvoker")]
    public interface IAuthEncrypt : ICipherAuthInfo, IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The Java method returns a result object, AuthEncryptAuthEncryptResult, rather than a
        /// byte array, so its managed wrapper type must stay registered for the object to marshal.
        /// </summary>
        [Register("authEncrypt", "([B[B)Lcom/galvivo/crypto/foundation/AuthEncryptAuthEncryptResult;", "GetAuthEncrypt_arrayBarrayBHandler:Com.Galvivo.Crypto.Foundation.IAuthEncryptInvoker, BindingLibrary.Crypto.Android")]
        AuthEncryptAuthEncryptResult AuthEncrypt(byte[] p0, byte[] p1);

        [Register("authEncryptedLen", "(I)I", "GetAuthEncryptedLen_IHandler:Com.Galvivo.Crypto.Foundation.IAuthEncryptInvoker, BindingLibrary.Crypto.Android")]
        int AuthEncryptedLen(int p0);

    }
}
