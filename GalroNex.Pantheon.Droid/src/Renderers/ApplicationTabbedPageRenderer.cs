/*
 * Routes bottom-navigation tab taps through the current page's view model on Android: the view
 * model can veto a tab switch, and it gets navigating-from, navigated-from and navigated-to
 * callbacks around the switch. A touch listener on the tab items sets a flag that tells user taps
 * apart from selections made in code. OnNavigationItemSelected reads and clears that flag. The
 * last selected menu id is kept, so tapping the active tab again pops its stack to the root
 * instead of switching. Services are resolved once in the constructor. The page tracker supplies
 * the page whose BindingContext receives every callback.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Views;
using DryIoc;
using Google.Android.Material.BottomNavigation;
using Google.Android.Material.Navigation;
using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Common.Visuals;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Logger;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android.AppCompat;
using TaskExtensions = GalroNex.Pantheon.Core.Abstractions.Application.TaskExtensions;
using View = Android.Views.View;

namespace GalroNex.Pantheon.Droid.Renderers
{
  /// <summary>
  /// ApplicationTabbedPage renderer
  /// </summary>
  /// <seealso cref="Xamarin.Forms.Platform.Android.AppCompat.TabbedPageRenderer" />
  /// <seealso cref="Google.Android.Material.Navigation.NavigationBarView.IOnItemSelectedListener" />
  public class
    ApplicationTabbedPageRenderer : TabbedPageRenderer, NavigationBarView.IOnItemSelectedListener, View.IOnTouchListener, IEnableLogger
  {
    /// <summary>
    /// Source of the page whose BindingContext is checked for the navigation-aware interfaces, both
    /// before and after a tab switch.
    /// </summary>
    private readonly IPageTracker _pageTracker;
    /// <summary>
    /// A single parameter object with NavigationMode.Back, built once and passed to every
    /// navigation callback this renderer raises.
    /// </summary>
    private readonly NavigationParameters _navigationParameters;
    private readonly IAnalyticsService _analyticsService;
    /// <summary>
    /// Menu item id last handed to base selection. It starts at 0, and comparing a tapped id
    /// against it decides between a tab switch and a reselect.
    /// </summary>
    private int _lastSelectedId;
    private ApplicationTabbedPage _applicationTabbedPage;
    private BottomNavigationView _bottomNavigationView;
    /// <summary>
    /// Set to true by OnTouch when the user touches a tab item, and cleared by
    /// OnNavigationItemSelected. A false value at selection time means the selection came from
    /// code.
    /// </summary>
    private bool _isTabItemSelected;

    public ApplicationTabbedPageRenderer(Context context) : base(context)
    {
      // Both services are resolved here once and kept in fields for the renderer's lifetime.
      using (var scope = GalroNex.Pantheon.Core.Abstractions.Application.AppContainer.Instance.OpenScope())
      {
        _pageTracker = scope.Resolve<IPageTracker>();
        _analyticsService = scope.Resolve<IAnalyticsService>();

        _navigationParameters = new NavigationParameters {NavigationMode = NavigationMode.Back};
      }
    }

    /// <summary>
    /// Sets the given listener on every tab item index from 0 to Children.Count - 1. Passing null,
    /// the default, detaches it. Nothing happens when the page has no children, and the
    /// null-conditional skips items while the bottom view is unset.
    /// </summary>
    private void SetBottomNavigationItemOnTouchListener(IOnTouchListener onTouchListener = null)
    {
      if (!_applicationTabbedPage.Children.IsNullOrEmpty())
      {
        for (int i = 0; i < _applicationTabbedPage.Children.Count; i++)
        {
          _bottomNavigationView?.SetItemOnTouchListener(i, onTouchListener);
        }
      }
    }

    /// <remarks>
    /// На самом деле мы всё равно подписываемся на событие SelectionChanged
    /// таббара который точно знает на какую таб завкладку производится переход.
    /// Если OnNavigationItemSelected возвращает false тот дефолтного поведения
    /// в случае BottomTabs в котором больше одной вкладки все работает корректно,
    /// если же табба только одна то происходит переход на вкладку а пейдж который
    /// мы показываем по дефолту, т.е. MainPage не создаётся.
    ///
    /// Если OnNavigationItemSelected возвращает true (т.е. срабатывает дефолтное
    /// обработка события) и пользователь переходит на другую табу пейдж не создаётся
    /// (то же поведение что если возвращать false, пейдж создаётся при повторном нажатии
    /// на выбранную табу, что соответсвует дефолтному поведению), но если установлены
    /// события на переход между внутренними пейджами (например на страницу с переходами
    /// между событиями) то это приводит к тому, что эти события не срабатывают так как
    /// пейдж не создаётся, не создаётся переменная BindingContext, в VM не передаются
    /// события от page сподписки на которые обрабатываются все переходы между страницами.
    /// У нас основную логику навигации обрабатывает Controller во ViewModel, и при повторном
    /// нажатии на вкладку срабатывает событие IsBackRequested (см. EventDetailViewModel).
    ///
    /// В IPlatformTabbedPageController нет события SelectionChanged, это просто proxy в Page.
    /// </remarks>
    public bool OnNavigationItemSelected(IMenuItem item)
    {
      this.Log().Trace("START => OnNavigationItemSelected");

      // A reselect of the active tab whose stack holds fewer than two pages is ignored. For
      // example, a stack with only the root page has a count of 1 and returns false here. A
      // missing navigation object counts as 0 through the ?? fallback.
      if (item.ItemId == _lastSelectedId && ((Element as ApplicationTabbedPage)?.CurrentPage.Navigation?.NavigationStack
            .Count ?? 0) < 2)
      {
        _isTabItemSelected = false;
        return false;
      }

      // We are programmatically navigating to a tab
      if (!_isTabItemSelected && _lastSelectedId != item.ItemId)
      {
        // With no preceding touch, a different id means the tab was changed in code. Base switches
        // it immediately, without consulting the view model, and the id is recorded.
        this.Log().Trace("Call base.OnNavigationItemSelected on programmatically navigation to tab");
        _lastSelectedId = item.ItemId;
        base.OnNavigationItemSelected(item);
        item.SetChecked(true);
        return false;
      }

      // Cleared here, so the next selection is judged on its own touch.
      _isTabItemSelected = false;
      var canNavigateFromAware = _pageTracker.CurrentPage?.BindingContext as ICanNavigateFromAsyncAware;
      // When the current view model does not implement the veto interface, the tap is dropped:
      // base selection is never called and the tab stays as it was.
      if (canNavigateFromAware == null)
      {
        return false;
      }

      // The method returns false at once, and the switch happens later, only if the view model
      // agrees. The continuation runs on the captured UI synchronization context, so base
      // selection and SetChecked run on the UI thread. The from-callbacks are started, not
      // awaited, before the switch. Navigated-to reads the tracker again after the switch.
      canNavigateFromAware.CanNavigateFromAsync(_navigationParameters)
        .ContinueWith(
          async task =>
          {
            // The antecedent task has already finished here, so await only unwraps its result or
            // rethrows its exception inside the continuation.
            var result = await task;
            this.Log().Trace($"CanNavigateFromAsync(_navigationParameters) result:{result}");

            if (!result)
            {
              return;
            }

            this.Log().Trace("Starting navigatingFromAware.OnNavigatingFromAsync background task");
            CheckOnNavigatingFrom();

            this.Log().Trace("Starting navigatedFromAware.OnNavigatedFromAsync background task");
            CheckOnNavigatedFrom();

            CheckOnNavigationItemSelected(item);
            item.SetChecked(true);

            this.Log().Trace("Starting navigatedToAware.OnNavigatedToAsync background task");
            CheckOnNavigatedTo();
          }, TaskScheduler.FromCurrentSynchronizationContext());

      this.Log().Trace("END => OnNavigationItemSelected, return value: false");
      return false;
    }

    private void CheckOnNavigatedTo()
    {
      // Uses the page's own cancellation token when the page implements ICancellationTokenAware,
      // and CancellationToken.None otherwise. Screen-view telemetry is recorded before the
      // callback starts. The callback is fire-and-forget.
      if (_pageTracker.CurrentPage?.BindingContext is IOnNavigatedToAwareAsync navigatedToAware)
      {
        CancellationToken cancellationToken = CancellationToken.None;

        if (_pageTracker.CurrentPage is ICancellationTokenAware cancellationTokenAware)
        {
          cancellationToken = cancellationTokenAware.CancellationTokenSource.Token;
        }

        _analyticsService.ScreenViewTelemetry(_pageTracker.CurrentPage);

        navigatedToAware
          .OnNavigatedToAsync(_navigationParameters, cancellationToken)
          .ContinueWith(t => this.Log().Trace($"navigatedToAware.OnNavigatedToAsync FINISHED")).FireAndForgetSafeAsync();
      }
    }

    private void CheckOnNavigationItemSelected(IMenuItem item)
    {
      // A different id means a real switch: the id is recorded and base changes the tab. The same
      // id reaches this point only with a stack of two or more pages, because the guard in
      // OnNavigationItemSelected stopped shallower reselects.
      if (_lastSelectedId != item.ItemId)
      {
        this.Log().Trace(
          "_lastSelectedId != item.ItemId is true. Executing base.OnNavigationItemSelected");

        _lastSelectedId = item.ItemId;
        base.OnNavigationItemSelected(item);
        return;
      }

      ((Activity) Context).RunOnUiThread(async () =>
      {
        // Captured before popping, so the view model destroyed afterwards belongs to the page that
        // was on top when the tab was tapped.
        var sourcePage = _pageTracker.CurrentPage;
        this.Log().Trace("PopToRootAsync");
        await (Element as ApplicationTabbedPage).CurrentPage.Navigation.PopToRootAsync(animated: true);

        if (sourcePage.BindingContext is IDestructible destructible)
        {
          this.Log().Trace("Destroy: " + destructible.GetType().Name);
          destructible.Destroy();
        }
      });
    }

    // OnNavigatedFromAsync
    private void CheckOnNavigatedFrom()
    {
      // Started without awaiting. The log line runs whether the callback succeeds or fails.
      if (_pageTracker.CurrentPage?.BindingContext is IOnNavigatedFromAwareAsync navigatedFromAware)
      {
        navigatedFromAware.OnNavigatedFromAsync(_navigationParameters)
          .ContinueWith(t => this.Log().Trace($"navigatedFromAware.OnNavigatedFromAsync FINISHED")).FireAndForgetSafeAsync();
      }
    }

    // OnNavigatingFromAsync
    private void CheckOnNavigatingFrom()
    {
      if (_pageTracker.CurrentPage?.BindingContext is IOnNavigatingFromAwareAsync navigatingFromAware)
      {
        navigatingFromAware.OnNavigatingFromAsync(_navigationParameters)
          .ContinueWith(t => this.Log().Trace($"navigatingFromAware.OnNavigatingFromAsync FINISHED")).FireAndForgetSafeAsync();
      }
    }

    /// <summary>
    /// Reacts only to IsBottomNavigationBarHidden, and does nothing once Element is null. The bar
    /// is hidden by setting its layout height to 0 and restored with WrapContent, so it takes no
    /// space while hidden.
    /// </summary>
    private void IsBottomNavigationBarHiddenPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (e.PropertyName == ApplicationTabbedPage.IsBottomNavigationBarHiddenProperty.PropertyName)
      {
        this.Log().Trace($"IsBottomNavigationBarHiddenPropertyChanged - {ApplicationTabbedPage.IsBottomNavigationBarHiddenProperty.PropertyName} property changed");

        if (Element == null)
        {
          return;
        }

        this.Log().Trace($"(Element as ApplicationTabbedPage).IsBottomNavigationBarHidden) - {(Element as ApplicationTabbedPage).IsBottomNavigationBarHidden}");

        var layoutParams = _bottomNavigationView.LayoutParameters;
        if ((Element as ApplicationTabbedPage).IsBottomNavigationBarHidden)
        {
          layoutParams.Height = 0;
          _bottomNavigationView.LayoutParameters = layoutParams;
        }
        else
        {
          layoutParams.Height = WindowManagerLayoutParams.WrapContent;
          _bottomNavigationView.LayoutParameters = layoutParams;
        }
      }
    }

    /// <summary>
    /// Depth-first search in child order that enters a nested group before moving on to its next
    /// sibling, and returns the first view of type T. It returns null for a null or empty group, or
    /// when nothing matches.
    /// </summary>
    private T FindChildOfType<T>(ViewGroup viewGroup) where T : View
    {
      if (viewGroup == null || viewGroup.ChildCount == 0)
      {
        return null;
      }

      for (int i = 0; i < viewGroup.ChildCount; i++)
      {
        var child = viewGroup.GetChildAt(i);

        if (child is T target)
        {
          return target;
        }

        if (child is ViewGroup subViewGroup)
        {
          var foundTarget = FindChildOfType<T>(subViewGroup);
          if (foundTarget != null)
          {
            return foundTarget;
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Marks the next selection as user-initiated. Returning false leaves the touch unconsumed, so
    /// the bar still runs its normal click handling and selection.
    /// </summary>
    public bool OnTouch(View v, MotionEvent e)
    {
      _isTabItemSelected = true;
      return false;
    }
  }
}
