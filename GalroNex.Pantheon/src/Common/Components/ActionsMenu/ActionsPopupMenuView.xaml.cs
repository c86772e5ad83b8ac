/*
 * Shows action entries in a popup placed beside a given rectangle and reports through a
 * caller-supplied TaskCompletionSource whether one was chosen. The constructor sizes a margin from
 * the main page so the menu fits, then binds the entries. Tapping an entry closes the popup, sets
 * true and runs its command with the stored item; tapping the background sets false.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Core.Common.Logger;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Models.Models.Common;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

#endregion

namespace GalroNex.Pantheon.Common.Components.ActionsMenu
{
	using Application = Xamarin.Forms.Application;

	[XamlCompilation(XamlCompilationOptions.Compile)]
	public sealed partial class ActionsPopupMenuView : Rg.Plugins.Popup.Pages.PopupPage, IEnableLogger
	{
		private readonly TaskCompletionSource<bool> _taskCompletion;
		private readonly object                     _item;

		public ActionsPopupMenuView (IEnumerable<ActionMenuItem> menuItems, Rect location, object item, TaskCompletionSource<bool> taskCompletion, string automationId)
		{
			InitializeComponent ();
			AutomationId = automationId;

			if (Device.RuntimePlatform == Device.iOS)
			{
				HasSystemPadding = false;
			}

			_item           = item;
			_taskCompletion = taskCompletion;

			ItemCommand = new CustomAsyncCommand<ActionMenuItem>(ExecuteItemCommand);

			double xPosition = GetXPosition(location);
			double yPosition = GetYPosition(location, menuItems.Count());

			mainLayout.Margin = new Thickness(xPosition, yPosition, 0, 0);
			BindableLayout.SetItemsSource(menuLayout, menuItems);
		}

		public ICommand ItemCommand { get; set; }

		protected override bool OnBackgroundClicked()
		{
			// TrySetResult keeps a second completion from throwing if a result was already set.
			_taskCompletion.TrySetResult(false);
			return base.OnBackgroundClicked();
		}

		protected override bool OnBackButtonPressed()
		{
			// Returning true marks the back press as handled, so it neither closes the popup nor
			// completes the task.
			return true;
		}

		private async Task ExecuteItemCommand(ActionMenuItem menuItem)
		{
			// The popup is closed before the result is set and the entry's command runs.
			await PopupNavigation.Instance.PopAsync(true);

			_taskCompletion.TrySetResult(true);
			menuItem.Command?.Invoke(_item);
		}

		private double GetXPosition(Rect location)
		{
			// Space right of X must exceed 210, else the menu is aligned to the right edge. Width
			// 600 and X 450 give 390; X 300 keeps 300; X 100 gives 10.
			if ((Application.Current.MainPage.Width - location.X) > 210)
			{
				if ((location.X - 210) > 10)
				{
					return location.X;
				}

				return 10;
			}

			return Application.Current.MainPage.Width - 210;
		}

		private double GetYPosition(Rect location, int count)
		{
			double y   = (location.Y + location.Height);
			// Each entry takes 40 plus 15 of padding; 3 entries give 135, placed below when over
			// 145 remains, else above the rectangle.
			double rec = (count * 40) + 15;

			if ((Application.Current.MainPage.Height - y) > (rec + 10))
			{
				return y-5;
			}

			return location.Y - rec;
		}
	}
}
