namespace Com.Galvivo.Crypto.Foundation
{
    /// <summary>
    /// The Register attribute ties this interface to the Java type
    /// "com/galvivo/crypto/foundation/Padding" and names IPaddingInvoker as the wrapper used when
    /// a Java object must be exposed through it. The JNI signatures on each member must match the
    /// Java methods exactly; renaming a C# member is harmless, but changing a signature string or
    /// handler name breaks the lookup at run time. Members come in two families, plain data
    /// processing and padded data processing, each with a start, a process and a finish call, plus
    /// length queries. Configure takes a PaddingParams object. Every byte array crosses the JNI
    /// boundary, so the results come back as new managed arrays rather than shared Java storage.
    /// The handler strings name the assembly BindingLibrary.Crypto.Foundation.Android, so renaming
    /// that assembly without updating them breaks method dispatch.
    /// </summary>
    [global::Android.Runtime.Register("com/galvivo/crypto/foundation/Padding", "", "Com.Galvivo.Crypto.Foundation.IPaddingInvoker")]
    public interface IPadding : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Padding']/method[@name='configure' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.foundation.PaddingParams']]"
        [global::Android.Runtime.Register("configure", "(Lcom/galvivo/crypto/foundation/PaddingParams;)V", "GetConfigure_Lcom_galvivo_crypto_foundation_PaddingParams_Handler:Com.Galvivo.Crypto.Foundation.IPaddingInvoker, BindingLibrary.Crypto.Foundation.Android")]
        void Configure(global::Com.Galvivo.Crypto.Foundation.PaddingParams p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Padding']/method[@name='finishDataProcessing' and count(parameter)=0]"
        [global::Android.Runtime.Register("finishDataProcessing", "()[B", "GetFinishDataProcessingHandler:Com.Galvivo.Crypto.Foundation.IPaddingInvoker, BindingLibrary.Crypto.Foundation.Android")]
        byte[] FinishDataProcessing();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Padding']/method[@name='finishPaddedDataProcessing' and count(parameter)=0]"
        [global::Android.Runtime.Register("finishPaddedDataProcessing", "()[B", "GetFinishPaddedDataProcessingHandler:Com.Galvivo.Crypto.Foundation.IPaddingInvoker, BindingLibrary.Crypto.Foundation.Android")]
        byte[] FinishPaddedDataProcessing();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Padding']/method[@name='finishPaddedDataProcessingOutLen' and count(parameter)=0]"
        [global::Android.Runtime.Register("finishPaddedDataProcessingOutLen", "()I", "GetFinishPaddedDataProcessingOutLenHandler:Com.Galvivo.Crypto.Foundation.IPaddingInvoker, BindingLibrary.Crypto.Foundation.Android")]
        int FinishPaddedDataProcessingOutLen();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Padding']/method[@name='len' and count(parameter)=0]"
        [global::Android.Runtime.Register("len", "()I", "GetLenHandler:Com.Galvivo.Crypto.Foundation.IPaddingInvoker, BindingLibrary.Crypto.Foundation.Android")]
        int Len();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Padding']/method[@name='lenMax' and count(parameter)=0]"
        [global::Android.Runtime.Register("lenMax", "()I", "GetLenMaxHandler:Com.Galvivo.Crypto.Foundation.IPaddingInvoker, BindingLibrary.Crypto.Foundation.Android")]
        int LenMax();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Padding']/method[@name='paddedDataLen' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("paddedDataLen", "(I)I", "GetPaddedDataLen_IHandler:Com.Galvivo.Crypto.Foundation.IPaddingInvoker, BindingLibrary.Crypto.Foundation.Android")]
        int PaddedDataLen(int p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Padding']/method[@name='processData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [global::Android.Runtime.Register("processData", "([B)[B", "GetProcessData_arrayBHandler:Com.Galvivo.Crypto.Foundation.IPaddingInvoker, BindingLibrary.Crypto.Foundation.Android")]
        byte[] ProcessData(byte[] p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Padding']/method[@name='processPaddedData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [global::Android.Runtime.Register("processPaddedData", "([B)[B", "GetProcessPaddedData_arrayBHandler:Com.Galvivo.Crypto.Foundation.IPaddingInvoker, BindingLibrary.Crypto.Foundation.Android")]
        byte[] ProcessPaddedData(byte[] p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Padding']/method[@name='startDataProcessing' and count(parameter)=0]"
        [global::Android.Runtime.Register("startDataProcessing", "()V", "GetStartDataProcessingHandler:Com.Galvivo.Crypto.Foundation.IPaddingInvoker, BindingLibrary.Crypto.Foundation.Android")]
        void StartDataProcessing();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Padding']/method[@name='startPaddedDataProcessing' and count(parameter)=0]"
        [global::Android.Runtime.Register("startPaddedDataProcessing", "()V", "GetStartPaddedDataProcessingHandler:Com.Galvivo.Crypto.Foundation.IPaddingInvoker, BindingLibrary.Crypto.Foundation.Android")]
        void StartPaddedDataProcessing();
    }
}
