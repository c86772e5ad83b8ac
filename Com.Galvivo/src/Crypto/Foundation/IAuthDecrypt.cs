using Android.Runtime;
using Java.Interop;
using Java.Lang;

using System;

namespace Com.Galvivo.Crypto.Foundation
{
    /// <summary>
    /// Bound to the Java type AuthDecrypt; the Java interface's auth tag length is inherited from
    /// ICipherAuthInfo.
    /// </summary>
    [Android.Runtime.Register("com/galvivo/crypto/foundation/AuthDecrypt", "", "Com.Galvivo.Crypto.Foundation.IAuthDecryptInvoker")]
    public interface IAuthDecrypt : ICipherAuthInfo, IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The JNI descriptor ([B[B[B)[B takes three byte arrays in this exact order and returns a
        /// new array.
        /// </summary>
        [Register("authDecrypt", "([B[B[B)[B", "GetAuthDecrypt_arrayBarrayBarrayBHandler:Com.Galvivo.Crypto.Foundation.IAuthDecryptInvoker, BindingLibrary.Crypto.Android")]
        byte[] AuthDecrypt(byte[] p0, byte[] p1, byte[] p2);

        /// <summary>
        /// A length query: it takes an int and returns an int, with no byte data crossing the
        /// boundary.
        /// </summary>
        [Register("authDecryptedLen", "(I)I", "GetAuthDecryptedLen_IHandler:Com.Galvivo.Crypto.Foundation.IAuthDecryptInvoker, BindingLibrary.Crypto.Android")]
        int AuthDecryptedLen(int p0);

    }
}
