/*
 * Pressing the button passes the stored Parameter to Action; when Action is null, pressing does
 * nothing.
 */
using System;

namespace GalroNex.Pantheon.Core.Navigation
{
	public sealed class ActionSheetButton<T> : ActionSheetButtonBase
	{
		private Action<T> _action;
		private T _parameter;

		public Action<T> Action
		{
			get { return _action; }
			set { _action = value; }
		}

		public T Parameter
		{
			get { return _parameter; }
			set { _parameter = value; }
		}

		protected override void OnButtonPressed()
		{
			Action?.Invoke(Parameter);
		}
	}
}
