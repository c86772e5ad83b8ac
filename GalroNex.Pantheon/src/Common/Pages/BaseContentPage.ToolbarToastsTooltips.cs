/*
 * Builds the shared page shell and its overlays. The constructor binds loader, title and no-access
 * state to the view model, applies BaseTemplate and wires the template's navigation bar. Info
 * toasts use one replaceable ToastContainer. Errors and warnings pile up in an ErrorContainer that
 * is created on first use and dropped once empty. The navigation bar's toolbar is rebuilt from
 * ToolbarItemsSource, plus an optional help item, whenever that collection, the binding context or
 * help visibility changes. A stopwatch times the span from construction to the first OnAppearing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Components.NavigationBar;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.Effects;
using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Common.Utils;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Core.Common.Logger;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Common.View;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using ToolbarItem = GalroNex.Pantheon.Common.Components.NavigationBar.ToolbarItem;

namespace GalroNex.Pantheon.Common.Pages
{
    using Application = Xamarin.Forms.Application;

    public partial class BaseContentPage<T> : CommonContentPage, IView<T>, IView, IToastAware, ITooltipAware, IEnableLogger, ICancellationTokenAware
        where T : class
    {
        /// <summary>
        /// Items added here are copied into the navigation bar by UpdateToolbarItems. Each add,
        /// remove or replace raises CollectionChanged and rebuilds the whole toolbar.
        /// </summary>
        public ObservableCollection<ToolbarItem> ToolbarItemsSource { get; } = new ObservableCollection<ToolbarItem>();

        private readonly NavigationBar _navigationBar;

        private Grid? _toastContainer;
        private IToastContainer? _bannerToastContainer;
        private CollapsibleToastView? _errorContainer;
        private StackLayout? _tooltipContainer;
        private NoAccessView? _noAccessViewContainer;

        /// <summary>
        /// Keeps the back-button check to the first OnAppearing, so later appearances do not
        /// recompute it.
        /// </summary>
        private bool _backButtonVisibilityInitialized;

        /// <summary>
        /// Started in the constructor, then stopped, logged and set to null on the first
        /// OnAppearing. Later appearances find it null and log nothing.
        /// </summary>
        private Stopwatch? _initialisationStopwatch;

        /// <summary>
        /// Set only when OnToast gets options. The close command and HideSuccessMessage both remove
        /// its touch effect and clear it.
        /// </summary>
        private ToastHelper? _toastHelper;

        public BaseContentPage()
        {
            _initialisationStopwatch = new Stopwatch();
            _initialisationStopwatch.Start();

            this.Log().LogMethodStart(GetType().Name);

            SetHasNavigationBar(this, false);

            this.FlowDirection = FlowDirectionHelper.Instance.Direction;

            ToolbarItemsSource.CollectionChanged += ToolbarItemsSource_CollectionChanged;

            // The title passes through TextUpperCaseConverter, so a view model title "Orders"
            // shows as "ORDERS".
            this.SetBinding(TitleProperty, nameof(Title), converter: new TextUpperCaseConverter());
            this.SetBinding(InitializedProperty, nameof(Initialized));
            this.SetBinding(IsPageLoaderVisibleProperty, "IsLoading");
            this.SetBinding(IsLoaderTransparentProperty, nameof(IsLoaderTransparent));
            this.SetBinding(LoaderTextProperty, nameof(LoaderText));
            this.SetBinding(IsNoAccessViewVisibleProperty, "NoAccess");

            this.Log().Debug("Page binding initialized");

            // The template has to be applied first, because the GetTemplateChild lookup below
            // reads the navigation bar out of it.
            ControlTemplate = new ControlTemplate(typeof(BaseTemplate));

            this.Log().Debug("Base content template Initialized");

            // The result is cast directly and used on the next line without a null check, so the
            // template must contain a NavigationBar named "navigationBar".
            _navigationBar = (NavigationBar)GetTemplateChild("navigationBar");

            _navigationBar.SetBinding(NavigationBar.BackButtonCommandProperty, "NavigationBarViewModel.BackCommand");

            // Created once per page. The property has no setter, so this instance serves for the
            // page's whole lifetime.
            CancellationTokenSource = new CancellationTokenSource();

            this.Log().LogMethodEnd(GetType().Name);
        }

        /// <summary>
        /// Detaches the page's own handler when the finalizer runs.
        /// </summary>
        ~BaseContentPage()
        {
            ToolbarItemsSource.CollectionChanged -= ToolbarItemsSource_CollectionChanged;
        }

        private void ToolbarItemsSource_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) => UpdateToolbarItems();

        #region Tooltip Properties

        public ITooltip? DisplayedTooltip { get; set; }

        public View? DisplayedTooltipAssociatedObject { get; set; }

        #endregion

        #region Toast Container Properties
        /// <summary>
        /// The setter is private. It raises a change notification only when a different instance is
        /// assigned, so setting the same view twice does nothing.
        /// </summary>
        public Grid? ToastContainer
        {
            get => _toastContainer;
            private set
            {
                if (_toastContainer != value)
                {
                    _toastContainer = value;
                    OnPropertyChanged(nameof(ToastContainer));
                }
            }
        }

        /// <summary>
        /// Unlike the other containers, this one can be set from outside the class.
        /// </summary>
        public IToastContainer? BannerToastContainer
        {
            get => _bannerToastContainer;
            set
            {
                if (_bannerToastContainer != value)
                {
                    _bannerToastContainer = value;
                    OnPropertyChanged(nameof(BannerToastContainer));
                }
            }
        }

        public CollapsibleToastView? ErrorContainer
        {
            get => _errorContainer;
            private set
            {
                if (_errorContainer != value)
                {
                    _errorContainer = value;
                    OnPropertyChanged(nameof(ErrorContainer));
                }
            }
        }

        public StackLayout? TooltipContainer
        {
            get => _tooltipContainer;
            set
            {
                if (_tooltipContainer != value)
                {
                    _tooltipContainer = value;
                    OnPropertyChanged(nameof(TooltipContainer));
                }
            }
        }

        public NoAccessView? NoAccessViewContainer
        {
            get => _noAccessViewContainer;
            private set
            {
                if (_noAccessViewContainer != value)
                {
                    _noAccessViewContainer = value;
                    OnPropertyChanged(nameof(NoAccessViewContainer));
                }
            }
        }

        #endregion

        #region IView<T> Implementation

        /// <summary>
        /// Both view model properties read and write BindingContext. ViewModel returns null when
        /// the context is not a T.
        /// </summary>
        public object? GenericViewModel
        {
            get => BindingContext;
            set => BindingContext = value;
        }

        public T? ViewModel
        {
            get => BindingContext as T;
            set => BindingContext = value;
        }

        #endregion

        #region Cancellation token
        public CancellationTokenSource CancellationTokenSource { get; }
        #endregion

        #region Overrides

        /// <summary>
        /// The container setters also come through here. Only a change to IsHelpToolbarItemVisible
        /// triggers a toolbar rebuild.
        /// </summary>
        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string? propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == IsHelpToolbarItemVisibleProperty.PropertyName)
            {
                UpdateToolbarItems();
            }
        }

        /// <summary>
        /// Toolbar items take the page's binding context, so they are rebuilt to follow a new view
        /// model.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            UpdateToolbarItems();
        }

        protected override void OnAppearing()
        {
            //
            // This has to be set before OnAppearing to measure correctly the time before rendering
            //
            _initialisationStopwatch?.Stop();

            base.OnAppearing();

            //
            // Setting the correct back button visibility
            //
            if (!_backButtonVisibilityInitialized)
            {
                // The back button hides only when this page is the root of its stack. If
                // Navigation or the stack is null, the comparison is null != this, so the button
                // shows.
                IsBackButtonVisible = Navigation?.NavigationStack?.FirstOrDefault() != this;

                _backButtonVisibilityInitialized = true;
            }

            //
            // Measure rendering time
            //
            if (_initialisationStopwatch != null)
            {
                var pageName = GetType().Name;

                this.Log().Info($"{pageName} initialisation time: {_initialisationStopwatch?.ElapsedMilliseconds} ms", true);

                _initialisationStopwatch = null;
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            AssignResponsiveLayoutSizes();
        }

        /// <summary>
        /// Pages that size parts of their layout from the screen size set them here.
        /// </summary>
        protected virtual void AssignResponsiveLayoutSizes()
        {
        }

        /// <summary>
        /// The helper is called only when a tooltip is both open and hosted, so pages without
        /// tooltips skip it.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            if (TooltipContainer != null && DisplayedTooltip != null)
            {
                TooltipHelper.HideTooltip(this);
            }
        }

        #endregion

        #region BaseContentPage

        /// <summary>
        /// Error and Warning types go to OnError and return its ToastItem. Every other type builds
        /// a ToastView and returns null.
        /// </summary>
        public ToastItem? OnToast(string title, string description, ToastType type, ToastOptions? options = null)
        {
            if (type == ToastType.Error || type == ToastType.Warning)
            {
                return OnError(title, description, type);
            }

            var toastView = new ToastView
            {
                Title = title,
                Description = description,
                Type = type
            };

            //
            // Because we reuse the toast view consider adding new properties to the options parameter
            // and creating an extension to configure the view
            //
            if (options != null)
            {
                // A fresh helper is made per call with options. Without options, any earlier
                // helper stays in the field.
                _toastHelper = new ToastHelper(this, toastView);
                _toastHelper.ConfigureToastWithOptions(options, toastView);
            }

            // Without a navigation bar, the toast sits at the screen edge and needs safe-area
            // padding.
            if (!IsNavigationBarVisible)
            {
                toastView.Effects.Add(new SafeAreaPaddingEffect());
            }

            // The removal animation is started without awaiting it. The helper's touch effect is
            // removed right away.
            toastView.CloseCommand = new Command(() =>
            {
                if (ToastContainer != null)
                {
                    _ = ToastContainer.RemoveWithAnimationAsync();
                }

                _toastHelper?.RemoveTouchEffect();

                _toastHelper = null;
            });

            // Assigning replaces any toast already shown, so only one info toast exists at a time.
            ToastContainer = toastView;

            _ = ToastContainer.StartAppearingAnimation();

            return null;
        }

        /// <summary>
        /// The container is created lazily and reused. Each call adds one more item to it.
        /// </summary>
        public ToastItem OnError(string title, string description, ToastType type)
        {
            var item = new ToastItem { Title = title, Message = description, Type = type };

            if (ErrorContainer == null)
            {
                ErrorContainer = new CollapsibleToastView();

                if (!IsNavigationBarVisible)
                {
                    ErrorContainer.Effects.Add(new SafeAreaPaddingEffect());
                }
            }

            ErrorContainer.AddToast(item);

            return item;
        }

        public void HideWarningErrorMessage(ToastItem item)
        {
            if (ErrorContainer != null)
            {
                // Matching is by value: any item with the same title, message and type counts as
                // the one to hide, even if it is a different instance.
                ErrorContainer.Items.Remove(i => i.Title == item.Title && i.Message == item.Message && i.Type == item.Type);

                // Dropping the empty container means the next OnError starts a new one, with a
                // fresh safe-area check.
                if (ErrorContainer.Items.Count == 0)
                {
                    ErrorContainer = null;
                }
            }
        }

        /// <summary>
        /// ClearAll is awaited before the reference is dropped, so the container is removed only
        /// after it has emptied.
        /// </summary>
        public async Task HideAllWarningErrorMessages()
        {
            if (ErrorContainer != null)
            {
                await ErrorContainer.ClearAll();

                ErrorContainer = null;
            }
        }

        public void HideSuccessMessage()
        {
            // Runs on the main thread and returns before the work is done. Callers cannot await
            // the toast's removal.
            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
            {
                if (ToastContainer != null)
                {
                    ToastContainer.Children?.Clear();

                    ToastContainer = null;

                    _toastHelper?.RemoveTouchEffect();

                    _toastHelper = null;
                }
            });
        }

        /// <summary>
        /// Both tooltip methods pass this page to TooltipHelper, which reads and sets
        /// DisplayedTooltip and TooltipContainer.
        /// </summary>
        public void ToggleTooltip(View associatedObject, string text, ImageSource? icon = null, ImageSource? toggledIcon = null, LayoutOptions horizontalOptions = default, double iconRotation = 0) => TooltipHelper.ToggleTooltip(this, associatedObject, text, icon, toggledIcon, horizontalOptions, iconRotation);

        public void ToggleTooltipWithTrailingContent(View associatedObject, View trailingContent, ImageSource? icon = null, ImageSource? toggledIcon = null, LayoutOptions horizontalOptions = default, double iconRotation = 0) => TooltipHelper.ToggleTooltipWithTrailingContent(this, associatedObject, trailingContent, icon, toggledIcon, horizontalOptions, iconRotation);

        public VisualElement? GetNavigationBar() => _navigationBar;

        protected override void IsNoAccessViewVisiblePropertyChanged(bool isNoAccessViewVisible) => ShowNoAccessView(isNoAccessViewVisible);

        private void UpdateToolbarItems()
        {
            // Items bind against the view model, so the rebuild waits until a binding context
            // exists. OnBindingContextChanged triggers it then.
            if (BindingContext == null)
            {
                return;
            }

            var toolbarItems = new List<ToolbarItem> { };
            // Page-defined items come first. The help item, when visible, is always appended last.
            toolbarItems.AddRange(ToolbarItemsSource);

            if (IsHelpToolbarItemVisible)
            {
                var helpToolbarItem = new ToolbarItem
                {
                    IconSource = (ImageSource)Application.Current.Resources["QuestionIcon"]
                };

                helpToolbarItem.AutomationId = "HelpToolbarButton";

                helpToolbarItem.SetBinding(ToolbarItem.CommandProperty, "NavigationBarViewModel.OpenHelpSectionCommand");

                toolbarItems.Add(helpToolbarItem);
            }

            // The items bind against the page's view model (NavigationBar..., NavigationBarViewModel...).
            toolbarItems.ForEach(toolbarItem => toolbarItem.BindingContext = BindingContext);

            // Clearing and refilling under the bar's Sync lock means other code holding that lock
            // never sees a half-built list.
            lock (_navigationBar.Sync)
            {
                _navigationBar.ToolbarItems.Clear();
                toolbarItems.ForEach(toolbarItem => _navigationBar.ToolbarItems.Add(toolbarItem));
            }
        }

        private void ShowNoAccessView(bool show)
        {
            if (show)
            {
                // Showing again while a view exists keeps the current instance rather than making
                // a new one.
                if (_noAccessViewContainer != null)
                {
                    return;
                }

                // The view takes the ViewModel present at creation time. A later change of binding
                // context does not reach it.
                NoAccessViewContainer = new NoAccessView { BindingContext = ViewModel };
            }
            else
            {
                NoAccessViewContainer = null;
            }
        }

        #endregion
    }
}
