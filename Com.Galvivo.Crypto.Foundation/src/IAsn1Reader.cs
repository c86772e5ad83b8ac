/*
 * Binds a Java ASN.1 reader that decodes values one call at a time. Input reaches it only through
 * Reset, the one member that takes a byte array. Every Read method takes at most an int, so each
 * result comes from state the Java object keeps between calls. Lengths, the current tag and an
 * error flag come back through properties and LeftLen. Scalar results arrive in the widest signed
 * Java type that can hold them, because Java has no unsigned integers.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto.Foundation {

	/// <java-name>
	/// com/galvivo/crypto/foundation/Asn1Reader
	/// </java-name>
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/Asn1Reader", "", "Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker")]
	public interface IAsn1Reader : IJavaObject, IDisposable, IJavaPeerable
	{

		/// <summary>
		/// Only the getter carries a Register attribute because the Java side exposes getDataLen as
		/// a method, and the binding presents that get-prefixed method as a read-only property.
		/// </summary>
		int DataLen {
			[Register ("getDataLen", "()I", "GetGetDataLenHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")] get;
		}

		/// <summary>
		/// hasError has descriptor ()Z, so the Java boolean maps directly to a C# bool, and its has
		/// prefix lets it surface as a property just like the get methods.
		/// </summary>
		bool HasError {
			[Register ("hasError", "()Z", "GetHasErrorHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")] get;
		}

		int Len {
			[Register ("getLen", "()I", "GetGetLenHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")] get;
		}

		/// <summary>
		/// Tag is a Java int (descriptor ()I), the same width that ReadTag and ReadContextTag take
		/// and return.
		/// </summary>
		int Tag {
			[Register ("getTag", "()I", "GetGetTagHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")] get;
		}

		/// <summary>
		/// leftLen has no get prefix, so it stays a method instead of becoming a property like Len.
		/// </summary>
		[Register ("leftLen", "()I", "GetLeftLenHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int LeftLen ();

		/// <summary>
		/// Returns only a byte array (descriptor ()[B), so no bit-level detail beyond whole bytes
		/// reaches the managed caller.
		/// </summary>
		[Register ("readBitstringAsOctetStr", "()[B", "GetReadBitstringAsOctetStrHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte[] ReadBitstringAsOctetStr ();

		/// <summary>
		/// The Java boolean maps directly to a C# bool through descriptor ()Z.
		/// </summary>
		[Register ("readBool", "()Z", "GetReadBoolHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		bool ReadBool ();

		/// <summary>
		/// Both the argument and the result are Java ints (descriptor (I)I), the same shape as
		/// ReadTag.
		/// </summary>
		[Register ("readContextTag", "(I)I", "GetReadContextTag_IHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int ReadContextTag (int p0);

		/// <summary>
		/// The int argument is the only input, and the result comes back as a Java byte array
		/// surfaced as byte[].
		/// </summary>
		[Register ("readData", "(I)[B", "GetReadData_IHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte[] ReadData (int p0);

		/// <summary>
		/// readInt and readInt32 share the descriptor ()I, so both return a 32-bit int even though
		/// they are separate Java methods.
		/// </summary>
		[Register ("readInt", "()I", "GetReadIntHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int ReadInt ();

		/// <summary>
		/// Descriptor ()S returns a Java short, which matches a C# short one to one.
		/// </summary>
		[Register ("readInt16", "()S", "GetReadInt16Handler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		short ReadInt16 ();

		[Register ("readInt32", "()I", "GetReadInt32Handler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int ReadInt32 ();

		/// <summary>
		/// Descriptor ()J returns a Java long, a signed 64-bit value.
		/// </summary>
		[Register ("readInt64", "()J", "GetReadInt64Handler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		long ReadInt64 ();

		/// <summary>
		/// Java byte is signed, so descriptor ()B surfaces as sbyte rather than byte, with values
		/// from -128 to 127.
		/// </summary>
		[Register ("readInt8", "()B", "GetReadInt8Handler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		sbyte ReadInt8 ();

		/// <summary>
		/// Neither readNull nor readNullOptional returns anything (descriptor ()V), so the reader's
		/// error state can only be seen afterwards through HasError.
		/// </summary>
		[Register ("readNull", "()V", "GetReadNullHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		void ReadNull ();

		[Register ("readNullOptional", "()V", "GetReadNullOptionalHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		void ReadNullOptional ();

		/// <summary>
		/// Octet strings and OIDs both come back as byte arrays, and the interface does not decode
		/// them further.
		/// </summary>
		[Register ("readOctetStr", "()[B", "GetReadOctetStrHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte[] ReadOctetStr ();

		[Register ("readOid", "()[B", "GetReadOidHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte[] ReadOid ();

		/// <summary>
		/// readSequence and readSet take no argument and return an int, which is the only value the
		/// caller gets back for the constructed element.
		/// </summary>
		[Register ("readSequence", "()I", "GetReadSequenceHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int ReadSequence ();

		[Register ("readSet", "()I", "GetReadSetHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int ReadSet ();

		[Register ("readTag", "(I)I", "GetReadTag_IHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int ReadTag (int p0);

		/// <summary>
		/// Java has no unsigned types, so unsigned results are widened: readUint8 returns short,
		/// readUint16 returns int, and readUint and readUint32 return long. readUint64 also returns
		/// long (J), because no wider Java integer exists.
		/// </summary>
		[Register ("readUint", "()J", "GetReadUintHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		long ReadUint ();

		[Register ("readUint16", "()I", "GetReadUint16Handler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		int ReadUint16 ();

		[Register ("readUint32", "()J", "GetReadUint32Handler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		long ReadUint32 ();

		[Register ("readUint64", "()J", "GetReadUint64Handler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		long ReadUint64 ();

		[Register ("readUint8", "()S", "GetReadUint8Handler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		short ReadUint8 ();

		/// <summary>
		/// The UTF-8 string comes back as raw bytes rather than a .NET string, so callers decode it
		/// themselves, for example with Encoding.UTF8.GetString.
		/// </summary>
		[Register ("readUtf8Str", "()[B", "GetReadUtf8StrHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		byte[] ReadUtf8Str ();

		/// <summary>
		/// This is the only member that hands input to the reader: descriptor ([B)V takes one byte
		/// array and returns nothing.
		/// </summary>
		[Register ("reset", "([B)V", "GetReset_arrayBHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		void Reset (byte[] p0);

		/// <summary>
		/// Descriptor ()V means status returns nothing to the managed caller, unlike HasError,
		/// which yields a bool.
		/// </summary>
		[Register ("status", "()V", "GetStatusHandler:Com.Galvivo.Crypto.Foundation.IAsn1ReaderInvoker, BindingLibrary.Crypto.Foundation.Android")]
		void Status ();

	}
}
