/*
 * Exposes four read-only integer sizes of a cipher to C# by binding each getter to a Java method,
 * so every read goes to the Java peer that this interface wraps.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='CipherInfo']"
	[Register ("com/galvivo/crypto/foundation/CipherInfo", "", "Com.Galvivo.Crypto.Foundation.ICipherInfoInvoker")]
	public partial interface ICipherInfo : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		int BlockLen {
			[Register ("getBlockLen", "()I", "GetGetBlockLenHandler:Com.Galvivo.Crypto.Foundation.ICipherInfoInvoker, BindingLibrary.Crypto.Foundation.Android")] get;
		}

		/// <summary>
		/// KeyBitlen and KeyLen are separate Java calls, and the interface does not tie one value
		/// to the other.
		/// </summary>
		int KeyBitlen {
			[Register ("getKeyBitlen", "()I", "GetGetKeyBitlenHandler:Com.Galvivo.Crypto.Foundation.ICipherInfoInvoker, BindingLibrary.Crypto.Foundation.Android")] get;
		}

		int KeyLen {
			[Register ("getKeyLen", "()I", "GetGetKeyLenHandler:Com.Galvivo.Crypto.Foundation.ICipherInfoInvoker, BindingLibrary.Crypto.Foundation.Android")] get;
		}

		int NonceLen {
			[Register ("getNonceLen", "()I", "GetGetNonceLenHandler:Com.Galvivo.Crypto.Foundation.ICipherInfoInvoker, BindingLibrary.Crypto.Foundation.Android")] get;
		}

	}
}
