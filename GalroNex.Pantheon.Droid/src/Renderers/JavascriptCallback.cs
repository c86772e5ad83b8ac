/*
 * Adapts an Android value callback to a .NET action, handing it the received Java value converted
 * to a string.
 */
using System;
using Android.Webkit;
using Java.Lang;
using Exception = System.Exception;

namespace GalroNex.Pantheon.Droid.Renderers
{
	internal class JavascriptCallback : Object, IValueCallback
	{
		private readonly Action<string> _callback;

		public JavascriptCallback(Action<string> callback) => _callback = callback;
		public void OnReceiveValue(Object value) => _callback?.Invoke(Convert.ToString(value));
	}
}
