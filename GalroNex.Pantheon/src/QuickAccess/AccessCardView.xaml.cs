/*
 * Code-behind for a view with an access card number field and a confirmation field, whose commands
 * and keyboard events control the bottom navigation bar of the tabbed main page. The constructor
 * resolves the page tracker and keyboard service from a container scope and subscribes to keyboard
 * toggles. Focus changes hide or show the bar, and a dismissed keyboard shows it again; both paths
 * do nothing on iOS. An Info toast scrolls the page back to the top.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using DryIoc;
using FFImageLoading.Forms;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.Visuals;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.QuickAccess;
using GalroNex.Pantheon.Models.Models.Common.View;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.QuickAccess
{
    /// <summary>
    /// This class is used to display the access card number. 
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccessCardView
    {
        /// <summary>
        /// Main page taken once at construction; its bottom navigation bar is what focus and
        /// keyboard changes toggle.
        /// </summary>
        private readonly ApplicationTabbedPage _mainPage;
        private readonly IKeyboardService _keyboardService;
        /// <summary>
        /// Kept in a field so the finalizer removes the same delegate instance that was added,
        /// since a new lambda would not match.
        /// </summary>
        private readonly Action<double, bool> _keyboardToggledHandler;

        public AccessCardView()
        {
            // Created before InitializeComponent so that XAML bindings to these get-only
            // properties find non-null commands.
            CompletedCommand = new Command(ExecuteCompletedCommand);
            FocusChangedCommand = new Command<bool>(ExecuteFocusChangedCommand);

            InitializeComponent();
            // The scope is opened only for construction, and the resolved services are kept in
            // fields after it is disposed.
            using (var scope = Pantheon.Core.Abstractions.Application.AppContainer.Instance.OpenScope())
            {
                var pageTracker = scope.Resolve<IPageTracker>();
                _mainPage = pageTracker.MainPage as ApplicationTabbedPage;
                _keyboardService = scope.Resolve<IKeyboardService>();
            }

            // The service holds the view only weakly, so a discarded view can be collected and its
            // finalizer unsubscribes.
            var view = new WeakReference<AccessCardView>(this);
            _keyboardToggledHandler = (keyboardHeight, isVisible) =>
            {
                if (view.TryGetTarget(out var target))
                {
                    target.KeyboardServiceOnKeyboardToggled(keyboardHeight, isVisible);
                }
            };
            _keyboardService.KeyboardToggled += _keyboardToggledHandler;
        }

        ~AccessCardView()
        {
            _keyboardService.KeyboardToggled -= _keyboardToggledHandler;
        }

        public ICommand FocusChangedCommand { get; }

        public ICommand CompletedCommand { get; }

        private void ExecuteCompletedCommand(object sender)
        {
            // Only the first field moves focus on to the confirmation field; Completed from the
            // confirmation field does nothing.
            if (sender == AccessCardNumberTextField)
            {
                AccessCardNumberConfirmationTextField.Focus();
            }
        }

        private void ExecuteFocusChangedCommand(bool isFocused)
        {
            // Skipped on iOS and whenever the service reports the hard keyboard hidden; otherwise
            // the bar is hidden while a field is focused and shown again when focus leaves.
            if (_keyboardService.IsHardKeyboardHidden || Device.RuntimePlatform == Device.iOS)
            {
                return;
            }
            
            _mainPage.IsBottomNavigationBarHidden = isFocused;
        }

        private void KeyboardServiceOnKeyboardToggled(double keyboardHeight, bool isVisible)
        {
            // Acts only when the keyboard is dismissed on other platforms, showing the bar even if
            // a field still has focus.
            if (isVisible || Device.RuntimePlatform == Device.iOS)
            {
                return;
            }

            _mainPage.IsBottomNavigationBarHidden = false;
        }

        /// <summary>
        /// Scroll to top when the toast is shown. 
        /// Especially when page is scrolled to the bottom.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ToastViewOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Ignores every other property change, and scrolls with animation to the origin only
            // when the new Type is Info.
            if (e.PropertyName == ToastView.TypeProperty.PropertyName)
            {
                var toastView = sender as ToastView;
                if (toastView?.Type == ToastType.Info)
                {
                    await ScrollView.ScrollToAsync(0,0,true);
                }
            }
        }
    }
}
