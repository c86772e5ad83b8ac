namespace Com.Galvivo.Crypto.Foundation
{
    /// <summary>
    /// Maps the Java type "com/galvivo/crypto/foundation/Random". Random takes an int count and
    /// returns a byte array marshalled across JNI with the "(I)[B" signature. Reseed takes no
    /// arguments and returns nothing, matching the "()V" signature.
    /// </summary>
    [global::Android.Runtime.Register("com/galvivo/crypto/foundation/Random", "", "Com.Galvivo.Crypto.Foundation.IRandomInvoker")]
    public interface IRandom : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Random']/method[@name='random' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("random", "(I)[B", "GetRandom_IHandler:Com.Galvivo.Crypto.Foundation.IRandomInvoker, BindingLibrary.Crypto.Foundation.Android")]
        byte[] Random(int p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/interface[@name='Random']/method[@name='reseed' and count(parameter)=0]"
        [global::Android.Runtime.Register("reseed", "()V", "GetReseedHandler:Com.Galvivo.Crypto.Foundation.IRandomInvoker, BindingLibrary.Crypto.Foundation.Android")]
        void Reseed();
    }
}
