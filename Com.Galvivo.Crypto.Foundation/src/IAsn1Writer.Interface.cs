/*
 * Binds a Java ASN.1 writer that encodes values into a buffer, which is handed to it through Reset
 * together with an int. Each write method and Finish return an int, and the managed interface
 * gives those ints no stated meaning. Progress is read back through Len, WrittenLen and
 * UnwrittenLen. An error flag is read through HasError, with a separate Status call. Unsigned
 * inputs take the next wider signed Java type, because Java has no unsigned integers.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

	/// <java-name>
	/// com/galvivo/crypto/foundation/Asn1Writer
	/// </java-name>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/Asn1Writer", "", "Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker")]
	public interface IAsn1Writer : IJavaObject, IDisposable, IJavaPeerable
	{

		/// <summary>
		/// Unlike the reader, the writer exposes only hasError as a property, because len,
		/// writtenLen and unwrittenLen have no get prefix and stay methods.
		/// </summary>
		bool HasError {
			[Register ("hasError", "()Z", "GetHasErrorHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")] get;
		}

		[Register ("bytes", "()B", "GetBytesHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		sbyte Bytes ();

		/// <summary>
		/// This is the only writer call that takes a boolean (descriptor (Z)I), and it returns an
		/// int like the write calls.
		/// </summary>
		[Register ("finish", "(Z)I", "GetFinish_ZHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int Finish (bool p0);

		/// <summary>
		/// Len, WrittenLen and UnwrittenLen are three separate Java calls, and each takes no
		/// argument and returns an int (descriptor ()I).
		/// </summary>
		[Register ("len", "()I", "GetLenHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int Len ();

		[Register ("reserve", "(I)B", "GetReserve_IHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		sbyte Reserve (int p0);

		/// <summary>
		/// Descriptor ([BI)V takes a Java byte array and an int and returns nothing, and this is
		/// the only member that hands the writer a buffer.
		/// </summary>
		[Register ("reset", "([BI)V", "GetReset_arrayBIHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		void Reset (byte[] p0, int p1);

		[Register ("status", "()V", "GetStatusHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		void Status ();

		[Register ("unwrittenLen", "()I", "GetUnwrittenLenHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int UnwrittenLen ();

		/// <summary>
		/// The Java boolean passes straight through descriptor (Z)I, and the int result has the
		/// same type every write method returns.
		/// </summary>
		[Register ("writeBool", "(Z)I", "GetWriteBool_ZHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int WriteBool (bool p0);

		/// <summary>
		/// Takes two ints (descriptor (II)I), which makes it the only write call with two
		/// arguments.
		/// </summary>
		[Register ("writeContextTag", "(II)I", "GetWriteContextTag_IIHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int WriteContextTag (int p0, int p1);

		/// <summary>
		/// Takes raw bytes as a Java byte array and no separate tag argument.
		/// </summary>
		[Register ("writeData", "([B)I", "GetWriteData_arrayBHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int WriteData (byte[] p0);

		[Register ("writeInt", "(I)I", "GetWriteInt_IHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int WriteInt (int p0);

		[Register ("writeInt16", "(S)I", "GetWriteInt16_SHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int WriteInt16 (short p0);

		[Register ("writeInt32", "(I)I", "GetWriteInt32_IHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int WriteInt32 (int p0);

		[Register ("writeInt64", "(J)I", "GetWriteInt64_JHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int WriteInt64 (long p0);

		/// <summary>
		/// Java byte is signed, so the argument is sbyte and valid inputs run from -128 to 127. A
		/// C# byte such as 200 must be cast, and it becomes -56.
		/// </summary>
		[Register ("writeInt8", "(B)I", "GetWriteInt8_BHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int WriteInt8 (sbyte p0);

		/// <summary>
		/// Takes a length as a plain int (descriptor (I)I), the same width that WriteTag and
		/// WriteSequence use.
		/// </summary>
		[Register ("writeLen", "(I)I", "GetWriteLen_IHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int WriteLen (int p0);

		[Register ("writeNull", "()I", "GetWriteNullHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int WriteNull ();

		[Register ("writeOctetStr", "([B)I", "GetWriteOctetStr_arrayBHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int WriteOctetStr (byte[] p0);

		/// <summary>
		/// Takes whole bytes only (descriptor ([B)I), and the call has no argument for a count of
		/// unused bits.
		/// </summary>
		[Register ("writeOctetStrAsBitstring", "([B)I", "GetWriteOctetStrAsBitstring_arrayBHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int WriteOctetStrAsBitstring (byte[] p0);

		/// <summary>
		/// The OID is passed as a byte array rather than as text or a list of numbers.
		/// </summary>
		[Register ("writeOid", "([B)I", "GetWriteOid_arrayBHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int WriteOid (byte[] p0);

		/// <summary>
		/// WriteSequence and WriteSet each take one int and return one int, the same shape as
		/// ReadSequence and ReadSet on the reader.
		/// </summary>
		[Register ("writeSequence", "(I)I", "GetWriteSequence_IHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int WriteSequence (int p0);

		[Register ("writeSet", "(I)I", "GetWriteSet_IHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int WriteSet (int p0);

		[Register ("writeTag", "(I)I", "GetWriteTag_IHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int WriteTag (int p0);

		/// <summary>
		/// Takes a Java long (J), so an unsigned input is passed in the wider signed type.
		/// </summary>
		[Register ("writeUint", "(J)I", "GetWriteUint_JHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int WriteUint (long p0);

		/// <summary>
		/// Java has no unsigned types, so WriteUint8 takes a short, WriteUint16 an int and
		/// WriteUint32 a long. For example, 65535 fits the int argument of WriteUint16 but would
		/// not fit a short.
		/// </summary>
		[Register ("writeUint16", "(I)I", "GetWriteUint16_IHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int WriteUint16 (int p0);

		[Register ("writeUint32", "(J)I", "GetWriteUint32_JHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int WriteUint32 (long p0);

		/// <summary>
		/// long is the widest Java integer, so WriteUint64 uses the same signed 64-bit argument
		/// type as WriteInt64.
		/// </summary>
		[Register ("writeUint64", "(J)I", "GetWriteUint64_JHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int WriteUint64 (long p0);

		[Register ("writeUint8", "(S)I", "GetWriteUint8_SHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int WriteUint8 (short p0);

		/// <summary>
		/// Takes UTF-8 text as bytes rather than a .NET string, so callers encode it first, for
		/// example with Encoding.UTF8.GetBytes.
		/// </summary>
		[Register ("writeUtf8Str", "([B)I", "GetWriteUtf8Str_arrayBHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int WriteUtf8Str (byte[] p0);

		[Register ("writtenLen", "()I", "GetWrittenLenHandler:Com.Galvivo.Crypto.Foundation.IAsn1WriterInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int WrittenLen ();

	}
}
