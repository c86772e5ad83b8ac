/*
 * Declares a C# attribute mapped by name to the DateAsTimestamp Java annotation; it carries no
 * values.
 */
using System;

namespace Com.Galvivo.Keyknox.Utils {
	// Metadata.xml XPath annotation reference: path="/api/package[@name='com.galvivo.keyknox.utils']/annotation[@name='DateAsTimestamp']"
	[global::Android.Runtime.Annotation("com.galvivo.keyknox.utils.DateAsTimestamp")]
	public class DateAsTimestampAttribute : global::System.Attribute {

		public DateAsTimestampAttribute () : base ()
		{
		}
	}
}
