/*
 * Shows a popup list of action items placed next to an anchor rectangle and reports the outcome
 * through a caller-supplied TaskCompletionSource. The constructor offsets the layout from the
 * anchor and item count and binds the items. Tapping an item pops the popup, completes with true,
 * then runs the item's action on the stored item. Tapping the background completes with false.
 */
using GalroNex.Pantheon.Core.Common.Logger;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Models.Models.Common;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActionsPopupMenuView : PopupPage, IEnableLogger
    {
        private readonly TaskCompletionSource<bool> _taskCompletion;
        private readonly object _item;
        
        public ActionsPopupMenuView(IEnumerable<ActionMenuItem> menuItems, Rect location, object item, TaskCompletionSource<bool> taskCompletion, string automationId)
        {
            InitializeComponent();

            AutomationId = automationId;
            if (Device.RuntimePlatform == Device.iOS)
            {
                HasSystemPadding = false;
            }

            _item = item;
            _taskCompletion = taskCompletion;

            ItemCommand = new CustomAsyncCommand<ActionMenuItem>(ExecuteItemCommand);

            var left = this.GetXPosition(location);
            var top = this.GetYPosition(location, menuItems.Count());

            mainLayout.Margin = new Thickness(left, top, 0, 0);
            BindableLayout.SetItemsSource(menuLayout, menuItems);
        }

        public ICommand ItemCommand { get; set; }

        protected override bool OnBackgroundClicked()
        {
            // TrySetResult returns false rather than throwing if the task is already completed.
            _taskCompletion.TrySetResult(false);
            return base.OnBackgroundClicked();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, leaving the background tap or an
            // item as the ways to close.
            return true;
        }

        private async Task ExecuteItemCommand(ActionMenuItem menuItem)
        {
            // The popup is popped before the result is set, and the item's action runs after that.
            await PopupNavigation.Instance.PopAsync();

            _taskCompletion.TrySetResult(true);
            ((Action<object>)menuItem.Command)?.Invoke(_item);
        }

        private double GetXPosition(Rect location)
        {
            // Assumes a 210-wide menu. With width 400: X 300 leaves 100, so left is 190. X 250
            // gives 250. X 100 gives 10.
            return (Application.Current.MainPage.Width - location.X) > 210
                ? (((location.X - 210 > 10) ? location.X : 10))
                : Application.Current.MainPage.Width - 210;
        }

        private double GetYPosition(Rect location, int count)
        {
            var y = (location.Y + location.Height);
            // Each row counts as 40 plus 15 extra. With 3 items (135), the menu drops to bottom
            // minus 5 if more than 145 remains below, else it sits 135 above the anchor's top.
            var dropDownHeight = (count * 40 + 15);
            return (Application.Current.MainPage.Height - y) > (dropDownHeight + 10)
                ? y - 5
                : location.Y - dropDownHeight;
        }
    }
}
