/*
 * Binds a Java logger interface into C#, so C# code can call the Java methods it names through the
 * Android runtime. Each member's Register attribute pairs a Java method name with its JNI
 * signature and a connector handler on ILoggerInvoker, and the runtime uses these to route calls
 * between the two sides. The interface has a Name property and four log levels, each with a
 * message-only overload and a message-plus-cause overload.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Galtatec.Justinmobile.Sdk.Util.Commons.Util.Logger
{

	/// <summary>
	/// The first argument is the JNI class path. The third names ILoggerInvoker, the type the
	/// runtime uses to wrap a Java object as this interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/galtatec/justinmobile/sdk/util/commons/util/logger/ILogger", "", "Com.Galtatec.Justinmobile.Sdk.Util.Commons.Util.Logger.ILoggerInvoker")]
	public interface ILogger : IJavaObject
	{

		/// <summary>
		/// Name binds to the Java getName and setName pair. "()Ljava/lang/String;" means no
		/// arguments and a String result, and "(Ljava/lang/String;)V" means one String argument and
		/// a void result.
		/// </summary>
		string Name {
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler:Com.Galtatec.Justinmobile.Sdk.Util.Commons.Util.Logger.ILoggerInvoker, BindingLibrary.Calteto.Android")] get;
			[global::Android.Runtime.Register ("setName", "(Ljava/lang/String;)V", "GetSetName_Ljava_lang_String_Handler:Com.Galtatec.Justinmobile.Sdk.Util.Commons.Util.Logger.ILoggerInvoker, BindingLibrary.Calteto.Android")] set;
		}

		/// <summary>
		/// Each connector names a static handler on ILoggerInvoker in assembly
		/// BindingLibrary.Calteto.Android. Renaming the handler or the assembly breaks the runtime
		/// lookup.
		/// </summary>
		[global::Android.Runtime.Register ("debug", "(Ljava/lang/String;)V", "GetDebug_Ljava_lang_String_Handler:Com.Galtatec.Justinmobile.Sdk.Util.Commons.Util.Logger.ILoggerInvoker, BindingLibrary.Calteto.Android")]
		void Debug ([global::Android.Runtime.Register ("msg", "", "")] string? msg);

		/// <summary>
		/// The overloads share the Java name "debug". Their JNI signatures differ only by the
		/// trailing Ljava/lang/Throwable;, which is how each C# overload is bound to its own Java
		/// method.
		/// </summary>
		[global::Android.Runtime.Register ("debug", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "GetDebug_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Galtatec.Justinmobile.Sdk.Util.Commons.Util.Logger.ILoggerInvoker, BindingLibrary.Calteto.Android")]
		void Debug ([global::Android.Runtime.Register ("msg", "", "")] string? msg, [global::Android.Runtime.Register ("cause", "", "")] global::Java.Lang.Throwable? cause);

		/// <summary>
		/// Error, Info and Warn repeat the Debug pattern. The handler name spells out the JNI
		/// parameter types, so changing a signature needs a matching handler on ILoggerInvoker.
		/// </summary>
		[global::Android.Runtime.Register ("error", "(Ljava/lang/String;)V", "GetError_Ljava_lang_String_Handler:Com.Galtatec.Justinmobile.Sdk.Util.Commons.Util.Logger.ILoggerInvoker, BindingLibrary.Calteto.Android")]
		void Error ([global::Android.Runtime.Register ("msg", "", "")] string? msg);

		[global::Android.Runtime.Register ("error", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "GetError_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Galtatec.Justinmobile.Sdk.Util.Commons.Util.Logger.ILoggerInvoker, BindingLibrary.Calteto.Android")]
		void Error ([global::Android.Runtime.Register ("msg", "", "")] string? msg, [global::Android.Runtime.Register ("cause", "", "")] global::Java.Lang.Throwable? cause);

		[global::Android.Runtime.Register ("info", "(Ljava/lang/String;)V", "GetInfo_Ljava_lang_String_Handler:Com.Galtatec.Justinmobile.Sdk.Util.Commons.Util.Logger.ILoggerInvoker, BindingLibrary.Calteto.Android")]
		void Info ([global::Android.Runtime.Register ("msg", "", "")] string? msg);

		[global::Android.Runtime.Register ("info", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "GetInfo_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Galtatec.Justinmobile.Sdk.Util.Commons.Util.Logger.ILoggerInvoker, BindingLibrary.Calteto.Android")]
		void Info ([global::Android.Runtime.Register ("msg", "", "")] string? msg, [global::Android.Runtime.Register ("cause", "", "")] global::Java.Lang.Throwable? cause);

		[global::Android.Runtime.Register ("warn", "(Ljava/lang/String;)V", "GetWarn_Ljava_lang_String_Handler:Com.Galtatec.Justinmobile.Sdk.Util.Commons.Util.Logger.ILoggerInvoker, BindingLibrary.Calteto.Android")]
		void Warn ([global::Android.Runtime.Register ("msg", "", "")] string? msg);

		/// <summary>
		/// Both msg and cause are declared nullable on every overload, so callers may pass null for
		/// either.
		/// </summary>
		[global::Android.Runtime.Register ("warn", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "GetWarn_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Galtatec.Justinmobile.Sdk.Util.Commons.Util.Logger.ILoggerInvoker, BindingLibrary.Calteto.Android")]
		void Warn ([global::Android.Runtime.Register ("msg", "", "")] string? msg, [global::Android.Runtime.Register ("cause", "", "")] global::Java.Lang.Throwable? cause);

	}
}
