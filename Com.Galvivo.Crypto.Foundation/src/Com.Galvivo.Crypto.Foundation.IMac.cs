using System;
using Android.Runtime;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Mac']"
	[Register ("com/galvivo/crypto/foundation/Mac", "", "Com.Galvivo.Crypto.Foundation.IMacInvoker")]
	public partial interface IMac : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Mac']/method[@name='digestLen' and count(parameter)=0]"
		[Register ("digestLen", "()I", "GetDigestLenHandler:Com.Galvivo.Crypto.Foundation.IMacInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int DigestLen ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Mac']/method[@name='finish' and count(parameter)=0]"
		[Register ("finish", "()[B", "GetFinishHandler:Com.Galvivo.Crypto.Foundation.IMacInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte [] Finish ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Mac']/method[@name='mac' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register ("mac", "([B[B)[B", "GetMac_arrayBarrayBHandler:Com.Galvivo.Crypto.Foundation.IMacInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte [] Mac (byte [] p0, byte [] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Mac']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()V", "GetResetHandler:Com.Galvivo.Crypto.Foundation.IMacInvoker, BindingLibrary.Crypto.Foundation.Android")]
		void Reset ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Mac']/method[@name='start' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("start", "([B)V", "GetStart_arrayBHandler:Com.Galvivo.Crypto.Foundation.IMacInvoker, BindingLibrary.Crypto.Foundation.Android")]
		void Start (byte [] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Mac']/method[@name='update' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("update", "([B)V", "GetUpdate_arrayBHandler:Com.Galvivo.Crypto.Foundation.IMacInvoker, BindingLibrary.Crypto.Foundation.Android")]
		void Update (byte [] p0);

	}
}
