/*
 * Exposes a Java enum of ASN.1 tag constants to .NET by forwarding every member to the Java class
 * through JNI. Each static property reads one Java enum constant by field name and wraps it in a
 * managed Asn1Tag. Code, FromCode, ValueOf and Values call the matching Java methods. All lookups
 * go through the single shared _members table, which is keyed by the JNI class name and by each
 * member's name-plus-signature id, so that table must exist before any member runs. Instances are
 * never created in C#; they only wrap references returned from Java.
 */
using Android.Runtime;
using System;
using System.ComponentModel;
using System.Diagnostics;
using Java.Interop;
using Java.Lang;

namespace Com.Galvivo.Crypto.Foundation {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/foundation/Asn1Tag", DoNotGenerateAcw=true)]
	public sealed class Asn1Tag : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']/field[@name='BIT_STRING']"
		[Register ("BIT_STRING")]
		public static global::Com.Galvivo.Crypto.Foundation.Asn1Tag BitString {
			get {
				// The id is the Java field name, a dot, then the field's JNI type signature, so a
				// rename on the Java side or a typo here makes the lookup fail at run time rather
				// than at build time.
				const string __id = "BIT_STRING.Lcom/galvivo/crypto/foundation/Asn1Tag;";
				// The field is read anew on every property access rather than cached in a C#
				// field.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference returned by the field read to
				// GetObject, which takes over releasing it, so no DeleteLocalRef follows here.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1Tag> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']/field[@name='BMP_STRING']"
		[Register ("BMP_STRING")]
		public static global::Com.Galvivo.Crypto.Foundation.Asn1Tag BmpString {
			get {
				// Same pattern as BitString: the JNI id names the BMP_STRING field, and the getter
				// returns that constant's wrapper.
				const string __id = "BMP_STRING.Lcom/galvivo/crypto/foundation/Asn1Tag;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1Tag> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']/field[@name='BOOLEAN']"
		[Register ("BOOLEAN")]
		public static global::Com.Galvivo.Crypto.Foundation.Asn1Tag Boolean {
			get {
				// Inside this class the simple name Boolean refers to this property, which is why
				// other types in the file are written with global:: qualification.
				const string __id = "BOOLEAN.Lcom/galvivo/crypto/foundation/Asn1Tag;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1Tag> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']/field[@name='CONSTRUCTED']"
		[Register ("CONSTRUCTED")]
		public static global::Com.Galvivo.Crypto.Foundation.Asn1Tag Constructed {
			get {
				// CONSTRUCTED and PRIMITIVE sit in the same enum as the universal tag constants,
				// so a caller cannot tell a form constant from a type constant by its C# type
				// alone.
				const string __id = "CONSTRUCTED.Lcom/galvivo/crypto/foundation/Asn1Tag;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1Tag> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']/field[@name='CONTEXT_SPECIFIC']"
		[Register ("CONTEXT_SPECIFIC")]
		public static global::Com.Galvivo.Crypto.Foundation.Asn1Tag ContextSpecific {
			get {
				// Reads the CONTEXT_SPECIFIC constant; like the others, the result is a wrapper
				// around the single Java enum instance of that name.
				const string __id = "CONTEXT_SPECIFIC.Lcom/galvivo/crypto/foundation/Asn1Tag;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1Tag> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']/field[@name='GENERALIZED_TIME']"
		[Register ("GENERALIZED_TIME")]
		public static global::Com.Galvivo.Crypto.Foundation.Asn1Tag GeneralizedTime {
			get {
				const string __id = "GENERALIZED_TIME.Lcom/galvivo/crypto/foundation/Asn1Tag;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1Tag> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']/field[@name='IA5_STRING']"
		[Register ("IA5_STRING")]
		public static global::Com.Galvivo.Crypto.Foundation.Asn1Tag Ia5String {
			get {
				const string __id = "IA5_STRING.Lcom/galvivo/crypto/foundation/Asn1Tag;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1Tag> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']/field[@name='INTEGER']"
		[Register ("INTEGER")]
		public static global::Com.Galvivo.Crypto.Foundation.Asn1Tag Integer {
			get {
				// The property name Integer shadows Java.Lang.Integer within this class, so any
				// use of that Java type here would need full qualification.
				const string __id = "INTEGER.Lcom/galvivo/crypto/foundation/Asn1Tag;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1Tag> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']/field[@name='NULL']"
		[Register ("NULL")]
		public static global::Com.Galvivo.Crypto.Foundation.Asn1Tag Null {
			get {
				// Null is an ordinary enum constant object, not a C# null reference; comparing a
				// tag against null does not test for this constant.
				const string __id = "NULL.Lcom/galvivo/crypto/foundation/Asn1Tag;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1Tag> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']/field[@name='OCTET_STRING']"
		[Register ("OCTET_STRING")]
		public static global::Com.Galvivo.Crypto.Foundation.Asn1Tag OctetString {
			get {
				const string __id = "OCTET_STRING.Lcom/galvivo/crypto/foundation/Asn1Tag;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1Tag> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']/field[@name='OID']"
		[Register ("OID")]
		public static global::Com.Galvivo.Crypto.Foundation.Asn1Tag Oid {
			get {
				const string __id = "OID.Lcom/galvivo/crypto/foundation/Asn1Tag;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1Tag> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']/field[@name='PRIMITIVE']"
		[Register ("PRIMITIVE")]
		public static global::Com.Galvivo.Crypto.Foundation.Asn1Tag Primitive {
			get {
				const string __id = "PRIMITIVE.Lcom/galvivo/crypto/foundation/Asn1Tag;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1Tag> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']/field[@name='PRINTABLE_STRING']"
		[Register ("PRINTABLE_STRING")]
		public static global::Com.Galvivo.Crypto.Foundation.Asn1Tag PrintableString {
			get {
				const string __id = "PRINTABLE_STRING.Lcom/galvivo/crypto/foundation/Asn1Tag;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1Tag> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']/field[@name='SEQUENCE']"
		[Register ("SEQUENCE")]
		public static global::Com.Galvivo.Crypto.Foundation.Asn1Tag Sequence {
			get {
				// The JNI lookup keys on the Java name SEQUENCE, not on the C# property name
				// Sequence.
				const string __id = "SEQUENCE.Lcom/galvivo/crypto/foundation/Asn1Tag;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1Tag> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']/field[@name='SET']"
		[Register ("SET")]
		public static global::Com.Galvivo.Crypto.Foundation.Asn1Tag Set {
			get {
				// Set shadows any type named Set inside this class, as Boolean and Integer do.
				const string __id = "SET.Lcom/galvivo/crypto/foundation/Asn1Tag;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1Tag> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']/field[@name='T61_STRING']"
		[Register ("T61_STRING")]
		public static global::Com.Galvivo.Crypto.Foundation.Asn1Tag T61String {
			get {
				const string __id = "T61_STRING.Lcom/galvivo/crypto/foundation/Asn1Tag;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1Tag> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']/field[@name='UNIVERSAL_STRING']"
		[Register ("UNIVERSAL_STRING")]
		public static global::Com.Galvivo.Crypto.Foundation.Asn1Tag UniversalString {
			get {
				const string __id = "UNIVERSAL_STRING.Lcom/galvivo/crypto/foundation/Asn1Tag;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1Tag> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']/field[@name='UTC_TIME']"
		[Register ("UTC_TIME")]
		public static global::Com.Galvivo.Crypto.Foundation.Asn1Tag UtcTime {
			get {
				const string __id = "UTC_TIME.Lcom/galvivo/crypto/foundation/Asn1Tag;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1Tag> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']/field[@name='UTF8_STRING']"
		[Register ("UTF8_STRING")]
		public static global::Com.Galvivo.Crypto.Foundation.Asn1Tag Utf8String {
			get {
				// This is the last constant property; adding a Java constant needs another
				// property with its own Register name and id string.
				const string __id = "UTF8_STRING.Lcom/galvivo/crypto/foundation/Asn1Tag;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1Tag> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Gives other code the JNI handle of the Java class without going through an instance;
		/// _members owns the handle, so callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared static member table, so instance calls such as Code resolve their
		/// method ids against this class's cache.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java.Lang.Object base reads the class handle and the managed type below to identify
		/// which Java class and .NET type this wrapper belongs to.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps an existing Java reference; transfer says whether the wrapper copies the
		/// handle or takes ownership of it, and the constructor is not public, so managed code
		/// cannot create tags.
		/// </summary>
		internal Asn1Tag (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Created once per process when the type is first used; the string is the JNI class name,
		/// and every member id in the file is resolved against it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvivo/crypto/foundation/Asn1Tag", typeof (Asn1Tag));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']/method[@name='getCode' and count(parameter)=0]"
		public unsafe int Code {
			// Register ties the property getter to the Java method getCode with signature ()I,
			// which means no arguments and an int result.
			[Register ("getCode", "()I", "")]
			get {
				const string __id = "getCode.()I";
				// Calls getCode on the wrapped Java object with a null argument list because the
				// method takes no parameters, and returns the int unchanged.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']/method[@name='fromCode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("fromCode", "(I)Lcom/galvivo/crypto/foundation/Asn1Tag;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.Asn1Tag FromCode (int code)
		{
			// The id pairs the method name with its JNI signature, taking an int and returning an
			// Asn1Tag, so this overload is the one selected.
			const string __id = "fromCode.(I)Lcom/galvivo/crypto/foundation/Asn1Tag;";
			try {
				// One JniArgumentValue on the stack is enough for the single int argument, and it
				// is freed when the method returns, so no cleanup is needed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (code);
				// Whatever Java returns for a code with no matching constant is passed straight
				// back; if that is a null reference, GetObject turns the zero handle into a C#
				// null.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The finally block is empty because an int argument creates no JNI local
				// reference that would need deleting.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1Tag> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/galvivo/crypto/foundation/Asn1Tag;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.Asn1Tag ValueOf (string name)
		{
			// ValueOf looks up a constant by its Java name, for example "BIT_STRING"; the C#
			// property spelling "BitString" is a different string and does not match.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/galvivo/crypto/foundation/Asn1Tag;";
			// The managed string is copied into a new Java string held by a local reference, which
			// must be deleted once the call is done.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// If Java rejects the name, the Java exception reaches the caller as a managed
				// exception, and the finally block still runs.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.Foundation.Asn1Tag> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting the string reference in finally keeps JNI local references from piling
				// up, whether the lookup succeeds or throws.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto.foundation']/class[@name='Asn1Tag']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/galvivo/crypto/foundation/Asn1Tag;", "")]
		public static unsafe global::Com.Galvivo.Crypto.Foundation.Asn1Tag[] Values ()
		{
			const string __id = "values.()[Lcom/galvivo/crypto/foundation/Asn1Tag;";
			try {
				// The Java values method returns a fresh array on each call, and its order follows
				// the Java declaration order, which need not match the order of the properties in
				// this file.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray copies the Java array into a new managed array with one wrapper per
				// constant and frees the local array reference, so changing the returned array has
				// no effect on Java.
				return (global::Com.Galvivo.Crypto.Foundation.Asn1Tag[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Galvivo.Crypto.Foundation.Asn1Tag));
			} finally {
			}
		}

	}
}
