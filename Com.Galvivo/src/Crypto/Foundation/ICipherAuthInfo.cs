using Android.Runtime;
using Java.Interop;
using Java.Lang;

using System;

namespace Com.Galvivo.Crypto.Foundation
{
    /// <summary>
    /// Base interface shared by IAuthEncrypt and IAuthDecrypt, so both report the same auth tag
    /// length.
    /// </summary>
    [Android.Runtime.Register("com/galvivo/crypto/foundation/CipherAuthInfo", "", "Com.Galvivo.Crypto.Foundation.ICipherAuthInfoInvoker")]
    public interface ICipherAuthInfo : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Read-only property bound to the Java getter getAuthTagLen, with descriptor ()I.
        /// </summary>
        int AuthTagLen
        {
            [Register("getAuthTagLen", "()I", "GetGetAuthTagLenHandler:Com.Galvivo.Crypto.Foundation.ICipherAuthInfoInvoker, BindingLibrary.Crypto.Android")]
            get;
        }

    }
}
