using System;
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Encrypt']"
	[Register ("com/galvivo/crypto/foundation/Encrypt", "", "Com.Galvivo.Crypto.Foundation.IEncryptInvoker")]
	public partial interface IEncrypt : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Encrypt']/method[@name='encrypt' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("encrypt", "([B)[B", "GetEncrypt_arrayBHandler:Com.Galvivo.Crypto.Foundation.IEncryptInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte [] Encrypt (byte [] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Encrypt']/method[@name='encryptedLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("encryptedLen", "(I)I", "GetEncryptedLen_IHandler:Com.Galvivo.Crypto.Foundation.IEncryptInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int EncryptedLen (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Encrypt']/method[@name='preciseEncryptedLen' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("preciseEncryptedLen", "(I)I", "GetPreciseEncryptedLen_IHandler:Com.Galvivo.Crypto.Foundation.IEncryptInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int PreciseEncryptedLen (int p0);

	}
}
