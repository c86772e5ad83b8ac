/*
 * Describes a key object held on the Java side, where IsValid, AlgId, AlgInfo, Bitlen and Len each
 * forward to one Java method with no arguments. AlgInfo returns a nullable IAlgInfo, so a missing
 * value reaches C# as null, while AlgId is declared non-nullable. Bitlen and Len are independent
 * calls, and nothing here enforces that, say, a Len of 32 comes with a Bitlen of 256.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Key']"
	[Register ("com/galvivo/crypto/foundation/Key", "", "Com.Galvivo.Crypto.Foundation.IKeyInvoker")]
	public partial interface IKey : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Bound to isValid with signature ()Z. No other IKey member consults it on the C# side, so
		/// callers must check it themselves before using the key.
		/// </summary>
		bool IsValid {
			[Register ("isValid", "()Z", "GetIsValidHandler:Com.Galvivo.Crypto.Foundation.IKeyInvoker, BindingLibrary.Crypto.Foundation.Android")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Key']/method[@name='algId' and count(parameter)=0]"
		[Register ("algId", "()Lcom/galvivo/crypto/foundation/AlgId;", "GetAlgIdHandler:Com.Galvivo.Crypto.Foundation.IKeyInvoker, BindingLibrary.Crypto.Foundation.Android")]
		global::Com.Galvivo.Crypto.Foundation.AlgId AlgId ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Key']/method[@name='algInfo' and count(parameter)=0]"
		[Register ("algInfo", "()Lcom/galvivo/crypto/foundation/AlgInfo;", "GetAlgInfoHandler:Com.Galvivo.Crypto.Foundation.IKeyInvoker, BindingLibrary.Crypto.Foundation.Android")]
		global::Com.Galvivo.Crypto.Foundation.IAlgInfo? AlgInfo ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Key']/method[@name='bitlen' and count(parameter)=0]"
		[Register ("bitlen", "()I", "GetBitlenHandler:Com.Galvivo.Crypto.Foundation.IKeyInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int Bitlen ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Key']/method[@name='len' and count(parameter)=0]"
		[Register ("len", "()I", "GetLenHandler:Com.Galvivo.Crypto.Foundation.IKeyInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int Len ();

	}
}
