/*
 * Static factories build action sheet buttons with a label, an optional callback and a cancel or
 * destroy role. Every public overload funnels into one of two private CreateButton methods: one
 * builds this class for a parameterless Action, and the other builds ActionSheetButton<T> so a
 * parameter is captured now and passed on press.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace GalroNex.Pantheon.Core.Navigation
{
	public sealed class ActionSheetButton : ActionSheetButtonBase
	{
		public Action Action { get; private set; }

		/// <summary>
		/// With no action, pressing the button is a no-op, because OnButtonPressed uses a
		/// null-conditional call.
		/// </summary>
		public static IActionSheetButton CreateCancelButton(string text)
		{
			return CreateCancelButton(text, null);
		}

		public static IActionSheetButton CreateCancelButton(string text, Action action)
		{
			return CreateButton(text, action, true, false);
		}

		public static IActionSheetButton CreateCancelButton<T>(string text, Action<T> action, T parameter)
		{
			return CreateButton(text, action, parameter, true, false);
		}

		public static IActionSheetButton CreateDestroyButton(string text)
		{
			return CreateDestroyButton(text, null);
		}

		public static IActionSheetButton CreateDestroyButton(string text, Action action)
		{
			return CreateButton(text, action, false, true);
		}

		public static IActionSheetButton CreateDestroyButton<T>(string text, Action<T> action, T parameter)
		{
			return CreateButton(text, action, parameter, false, true);
		}

		public static IActionSheetButton CreateButton(string text, Action action)
		{
			return CreateButton(text, action, false);
		}

		/// <summary>
		/// Returns ActionSheetButton&lt;T&gt;, so parameter is stored at creation and handed to
		/// action when the button is pressed.
		/// </summary>
		public static IActionSheetButton CreateButton<T>(string text, Action<T> action, T parameter)
		{
			return CreateButton(text, action, parameter, false);
		}

		protected override void OnButtonPressed()
		{
			Action?.Invoke();
		}

		[SuppressMessage("Sonar", "CS3375")]
		private static IActionSheetButton CreateButton(string text,
													   Action action,
													   bool isCancel = false,
													   bool isDestroy = false)
		{
			// IsCancel is set before IsDestroy, and the base setters clear the other flag only
			// when given true. So isCancel and isDestroy both true would end with only IsDestroy
			// set, though no public factory passes that.
			return new ActionSheetButton
				{
					Text = text,
					Action = action,
					IsCancel = isCancel,
					IsDestroy = isDestroy
				};
		}

		private static IActionSheetButton CreateButton<T>(string text,
														  Action<T> action,
														  T parameter,
														  bool isCancel = false,
														  bool isDestroy = false)
		{
			return new ActionSheetButton<T>
				{
					Text = text,
					Action = action,
					Parameter = parameter,
					IsCancel = isCancel,
					IsDestroy = isDestroy
				};
		}
	}
}
