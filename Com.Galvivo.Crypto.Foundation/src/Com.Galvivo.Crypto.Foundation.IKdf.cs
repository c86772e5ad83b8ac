using System;
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Kdf']"
	[Register ("com/galvivo/crypto/foundation/Kdf", "", "Com.Galvivo.Crypto.Foundation.IKdfInvoker")]
	public partial interface IKdf : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Kdf']/method[@name='derive' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("derive", "([BI)[B", "GetDerive_arrayBIHandler:Com.Galvivo.Crypto.Foundation.IKdfInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte [] Derive (byte [] p0, int p1);

	}
}
