/*
 * Holds the label and the cancel or destroy role shared by all action sheet buttons, and routes
 * IActionSheetButton.PressButton to the subclass's OnButtonPressed.
 */
using System.Diagnostics.CodeAnalysis;

namespace GalroNex.Pantheon.Core.Navigation
{
	public abstract class ActionSheetButtonBase : IActionSheetButton
	{
		private bool _isCancel;
		private bool _isDestroy;
		private string _text;

		public bool IsCancel
		{
			get
			{
				return _isCancel;
			}
			set
			{
				_isCancel = value;
				// Only a true value clears the other flag, so the two are never both true. The
				// nested set passes false, which stops the cascade after one step.
				if (_isCancel)
				{
					IsDestroy = false;
				}
			}
		}

		public bool IsDestroy
		{
			get
			{
				return _isDestroy;
			}
			set
			{
				_isDestroy = value;
				if (_isDestroy)
				{
					IsCancel = false;
				}
			}
		}

		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}

		bool IActionSheetButton.IsCancel
		{
			get { return _isCancel; }
		}

		bool IActionSheetButton.IsDestroy
		{
			get { return _isDestroy; }
		}

		string IActionSheetButton.Text
		{
			get { return Text; }
		}

		void IActionSheetButton.PressButton()
		{
			OnButtonPressed();
		}

		protected abstract void OnButtonPressed();
	}
}
