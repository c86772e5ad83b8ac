using System;
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Decrypt']"
	[Register ("com/galvivo/crypto/foundation/Decrypt", "", "Com.Galvivo.Crypto.Foundation.IDecryptInvoker")]
	public partial interface IDecrypt : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Decrypt']/method[@name='decrypt' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("decrypt", "([B)[B", "GetDecrypt_arrayBHandler:Com.Galvivo.Crypto.Foundation.IDecryptInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte [] Decrypt (byte [] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Decrypt']/method[@name='decryptedLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("decryptedLen", "(I)I", "GetDecryptedLen_IHandler:Com.Galvivo.Crypto.Foundation.IDecryptInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int DecryptedLen (int p0);

	}
}
