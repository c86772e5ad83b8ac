/*
 * Binds a Java interface that exposes a single read-only int, the authentication tag length, which
 * IAuthEncrypt and IAuthDecrypt both inherit.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

	/// <java-name>
	/// com/galvivo/crypto/foundation/CipherAuthInfo
	/// </java-name>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/CipherAuthInfo", "", "Com.Galvivo.Crypto.Foundation.ICipherAuthInfoInvoker")]
	public interface ICipherAuthInfo : IJavaObject, IDisposable, IJavaPeerable
	{

		/// <summary>
		/// The Java getter getAuthTagLen surfaces as this get-only property, with its Register
		/// attribute placed on the accessor.
		/// </summary>
		int AuthTagLen {
			[Register ("getAuthTagLen", "()I", "GetGetAuthTagLenHandler:Com.Galvivo.Crypto.Foundation.ICipherAuthInfoInvoker, BindingLibrary.Crypto.Foundation.Android")] get;
		}

	}
}
