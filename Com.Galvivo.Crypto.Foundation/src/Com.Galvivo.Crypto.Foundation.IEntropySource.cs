/*
 * Wraps a Java entropy source for C#. IsStrong reports a Java boolean, and Gather asks the Java
 * peer for bytes, passing its int argument straight through to the Java gather method.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='EntropySource']"
	[Register ("com/galvivo/crypto/foundation/EntropySource", "", "Com.Galvivo.Crypto.Foundation.IEntropySourceInvoker")]
	public partial interface IEntropySource : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// The ()Z signature marks a Java boolean, which the binding surfaces as a C# bool.
		/// </summary>
		bool IsStrong {
			[Register ("isStrong", "()Z", "GetIsStrongHandler:Com.Galvivo.Crypto.Foundation.IEntropySourceInvoker, BindingLibrary.Crypto.Foundation.Android")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='EntropySource']/method[@name='gather' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("gather", "(I)[B", "GetGather_IHandler:Com.Galvivo.Crypto.Foundation.IEntropySourceInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte [] Gather (int p0);

	}
}
