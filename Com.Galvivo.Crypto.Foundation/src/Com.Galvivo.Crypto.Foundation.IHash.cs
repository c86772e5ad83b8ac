/*
 * Binds a Java hash object so C# code can digest bytes either in one call through Hash or in
 * pieces through Start, Update and Finish, while BlockLen and DigestLen report sizes from the Java
 * side. The interface holds no state of its own, so any state carried between Start, Update and
 * Finish lives in the Java peer. The interface does not enforce a call order. Because the instance
 * wraps a Java peer through IJavaPeerable, it should be disposed when done.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Hash']"
	[Register ("com/galvivo/crypto/foundation/Hash", "", "Com.Galvivo.Crypto.Foundation.IHashInvoker")]
	public partial interface IHash : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Uses the same Java name as ICipherInfo.BlockLen but is registered against IHashInvoker,
		/// so the two properties resolve through different handlers.
		/// </summary>
		int BlockLen {
			[Register ("getBlockLen", "()I", "GetGetBlockLenHandler:Com.Galvivo.Crypto.Foundation.IHashInvoker, BindingLibrary.Crypto.Foundation.Android")] get;
		}

		/// <summary>
		/// Read from getDigestLen as an int, and the binding does not check it against the length
		/// of the arrays that Finish or Hash return.
		/// </summary>
		int DigestLen {
			[Register ("getDigestLen", "()I", "GetGetDigestLenHandler:Com.Galvivo.Crypto.Foundation.IHashInvoker, BindingLibrary.Crypto.Foundation.Android")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Hash']/method[@name='finish' and count(parameter)=0]"
		[Register ("finish", "()[B", "GetFinishHandler:Com.Galvivo.Crypto.Foundation.IHashInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte [] Finish ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Hash']/method[@name='hash' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("hash", "([B)[B", "GetHash_arrayBHandler:Com.Galvivo.Crypto.Foundation.IHashInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte [] Hash (byte [] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Hash']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "GetStartHandler:Com.Galvivo.Crypto.Foundation.IHashInvoker, BindingLibrary.Crypto.Foundation.Android")]
		void Start ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Hash']/method[@name='update' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("update", "([B)V", "GetUpdate_arrayBHandler:Com.Galvivo.Crypto.Foundation.IHashInvoker, BindingLibrary.Crypto.Foundation.Android")]
		void Update (byte [] p0);

	}
}
