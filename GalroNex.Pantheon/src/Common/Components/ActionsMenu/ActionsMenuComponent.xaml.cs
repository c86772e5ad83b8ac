/*
 * A Grid that opens a popup list of action items when its open command runs. The constructor
 * resolves a view-position service from a short-lived container scope and creates the command.
 * When run, the command skips an empty item list, marks the control expanded, measures its screen
 * position and size, pushes a popup view built from the items, that rectangle, the binding context
 * and a completion source, then awaits that source's task. Exceptions go to a handler resolved
 * from a new scope, and the expanded flag is cleared afterwards either way.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Rg.Plugins.Popup.Services;
using DryIoc;
using GalroNex.Pantheon.Core.Common.Logger;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Core.Abstractions.Base;
using System.Runtime.CompilerServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Core.Common.Utils;
using Point = Xamarin.Forms.Point;
using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Core.Extensions.Extensions;

namespace GalroNex.Pantheon.Common.Components.ActionsMenu
{
    using Application = GalroNex.Pantheon.Core.Abstractions.Application;

    /// <summary>
    /// ActionsMenu component
    /// </summary>
    public sealed partial class ActionsMenuComponent : Grid, IEnableLogger
    {
        /// <summary>
        /// Actions bindable property
        /// </summary>
        public static readonly BindableProperty MenuItemsProperty = BindableProperty.Create(
            propertyName: "MenuItems",
            returnType: typeof(IEnumerable<ActionMenuItem>),
            declaringType: typeof(ActionsMenuComponent),
            defaultValue: null,
            defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Resolved once in the constructor and used only to find where this control sits on
        /// screen.
        /// </summary>
        private readonly IViewPositionService _viewPositionService;

        private bool _isExpanded;
        private ICommand _openMenuCommand;

        public ActionsMenuComponent()
        {
            InitializeComponent();

            using (var scope = Application.AppContainer.Instance.OpenScope())
            {
                _viewPositionService = scope.Resolve<IViewPositionService>();

                // Wraps OpenMenuItems with no can-execute predicate.
                OpenMenuCommand = new CustomAsyncCommand(OpenMenuItems, (Func<object, bool>)null, null, false, false);
            }
        }

        /// <summary>
        /// Get/Set property for MenuItems value
        /// </summary>
        public IEnumerable<ActionMenuItem> MenuItems
        {
            get => (IEnumerable<ActionMenuItem>)GetValue(MenuItemsProperty);
            set => SetValue(MenuItemsProperty, value);
        }

        /// <summary>
        /// Title the menu's callers give it
        /// </summary>
        public string Title { get; set; }

        public bool IsExpanded
        {
            get => _isExpanded;
            // Raises a change notification on every set, even when the value is unchanged.
            set { _isExpanded = value; OnPropertyChanged(nameof(IsExpanded)); }
        }

        public ICommand OpenMenuCommand
        {
            get => _openMenuCommand;
            set { _openMenuCommand = value; OnPropertyChanged(nameof(OpenMenuCommand)); }
        }

        /// <summary>
        /// Open menu from tap gesture
        /// </summary>
        private async Task OpenMenuItems()
        {
            // When IsNullOrEmpty reports no items, this returns before IsExpanded is set, so no
            // popup is shown and the flag is left as it was.
            if (MenuItems.IsNullOrEmpty()) return;
            IsExpanded = true;

            try
            {
                var point = _viewPositionService.GetLocationOnScreen(this);
                var taskCompletion = new TaskCompletionSource<bool>();
                // The rectangle pairs the screen location with the current Width and Height. For
                // example, point (10,200) with a 300x40 control gives Rect(10,200,300,40).
                var view = new ActionsPopupMenuView(MenuItems, new Rect(point, new Size(Width, Height)), BindingContext, taskCompletion, AutomationId);
                await PopupNavigation.Instance.PushAsync(view);
                // Holds the method here, with IsExpanded still true, until the completion source
                // is completed. If nothing completes it, the finally block never runs.
                await taskCompletion.Task;
            }
            catch (Exception ex)
            {
                using (var scope = Application.AppContainer.Instance.OpenScope())
                {
                    var errorHandler = scope.Resolve<IExceptionHandler>();
                    errorHandler.HandleException(ex);
                }
            }
            finally
            {
                // Runs after a normal finish and after a handled exception.
                IsExpanded = false;
            }
        }
    }
}
