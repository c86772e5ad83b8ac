namespace Com.Galvivo.Crypto.Foundation
{
    /// <summary>
    /// Maps the Java type "com/galvivo/crypto/foundation/SaltedKdf" and extends IKdf. Reset takes
    /// a byte array and an int, with the JNI signature "([BI)V". SetInfo takes a single byte array.
    /// The parameter names p0 and p1 come from the Java metadata, so their meaning is defined on
    /// the Java side.
    /// </summary>
    [global::Android.Runtime.Register("com/galvivo/crypto/foundation/SaltedKdf", "", "Com.Galvivo.Crypto.Foundation.ISaltedKdfInvoker")]
    public interface ISaltedKdf : global::Com.Galvivo.Crypto.Foundation.IKdf
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='SaltedKdf']/method[@name='reset' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register("reset", "([BI)V", "GetReset_arrayBIHandler:Com.Galvivo.Crypto.Foundation.ISaltedKdfInvoker, BindingLibrary.Crypto.Foundation.Android")]
        void Reset(byte[] p0, int p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='SaltedKdf']/method[@name='setInfo' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [global::Android.Runtime.Register("setInfo", "([B)V", "GetSetInfo_arrayBHandler:Com.Galvivo.Crypto.Foundation.ISaltedKdfInvoker, BindingLibrary.Crypto.Foundation.Android")]
        void SetInfo(byte[] p0);
    }
}
