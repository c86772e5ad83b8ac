/*
 * Defines a full-screen transparent popup page whose content, loader and optional navigation bar
 * are configured through bindable properties. The constructor applies the shared flow direction
 * before the XAML is loaded. It then binds the loader transparency and text to same-named
 * properties of the binding context, so a view model can drive the loader. The other properties
 * keep their defaults unless set on the page. The hardware back button is routed to the view
 * model's dismiss command.
 */
using System.Runtime.CompilerServices;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Core.Common.Logger;
using GalroNex.Pantheon.Core.Common.ViewModels;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.PopupPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BaseTransparentFullPopupPage : AbstractPopupPage, IEnableLogger
    {
        /// <summary>
        /// Defaults to true. Unlike the loader properties, the constructor does not bind it to the
        /// binding context, so it changes only when set on the page itself.
        /// </summary>
        public static readonly BindableProperty IsDismissButtonVisibleProperty = BindableProperty.Create(
            nameof(IsDismissButtonVisible),
            typeof(bool),
            typeof(BaseFullPagePopupPage),
            true,
            BindingMode.OneWay);

        public static readonly BindableProperty IsLoaderTransparentProperty = BindableProperty.Create(
            nameof(IsLoaderTransparent),
            typeof(bool),
            typeof(BaseFullPagePopupPage),
            false,
            BindingMode.OneWay);

        public static readonly BindableProperty LoaderTextProperty = BindableProperty.Create(
            nameof(LoaderText),
            typeof(string),
            typeof(BaseFullPagePopupPage),
            string.Empty,
            BindingMode.OneWay);

        public static readonly BindableProperty IsNavigationBarContentVisibleProperty = BindableProperty.Create(
            nameof(IsNavigationBarContentVisible),
            typeof(bool),
            typeof(BaseFullPagePopupPage),
            false,
            BindingMode.OneWay);

        /// <summary>
        /// Defaults to null and, like IsNavigationBarContentVisible (default false), is not bound
        /// in the constructor, so callers must set both.
        /// </summary>
        public static readonly BindableProperty NavigationBarContentProperty = BindableProperty.Create(
            nameof(NavigationBarContent),
            typeof(View),
            typeof(BaseFullPagePopupPage),
            null,
            BindingMode.OneWay);

        public BaseTransparentFullPopupPage()
        {
            this.Log().LogMethodStart(GetType().Name + " BaseTransparentFullPopupPage Started");

            // Applied before InitializeComponent, so the page already carries the shared direction
            // when its XAML children are created and attached.
            FlowDirection = FlowDirectionHelper.Instance.Direction;

            InitializeComponent();

            this.Log().Debug(GetType().Name + " Initialized. Now let's setup bindings for " + nameof(BaseTransparentFullPopupPage));

            // Binds to properties with the same name on whatever BindingContext is assigned later.
            // Until then the defaults apply: a non-transparent loader and empty text.
            this.SetBinding(IsLoaderTransparentProperty, nameof(IsLoaderTransparent));
            this.SetBinding(LoaderTextProperty, nameof(LoaderText));

            this.Log().LogMethodEnd(GetType().Name + " BaseTransparentFullPopupPage Finished");
        }

        /// <summary>
        /// Not a bindable property. It reads and writes the Content of the viewContent element
        /// built by InitializeComponent, so it only works once that call has run.
        /// </summary>
        public View ViewContent
        {
            get
            {
                return viewContent.Content;
            }

            set
            {
                viewContent.Content = value;
            }
        }

        public bool IsLoaderTransparent
        {
            get
            {
                return (bool)GetValue(IsLoaderTransparentProperty);
            }

            set
            {
                SetValue(IsLoaderTransparentProperty, value);
            }
        }

        public bool IsDismissButtonVisible
        {
            get
            {
                return (bool)GetValue(IsDismissButtonVisibleProperty);
            }

            set
            {
                SetValue(IsDismissButtonVisibleProperty, value);
            }
        }

        public string LoaderText
        {
            get
            {
                return (string)GetValue(LoaderTextProperty);
            }

            set
            {
                SetValue(LoaderTextProperty, value);
            }
        }

        public View NavigationBarContent
        {
            get
            {
                return (View)GetValue(NavigationBarContentProperty);
            }

            set
            {
                SetValue(NavigationBarContentProperty, value);
            }
        }

        public bool IsNavigationBarContentVisible
        {
            get
            {
                return (bool)GetValue(IsNavigationBarContentVisibleProperty);
            }

            set
            {
                SetValue(IsNavigationBarContentVisibleProperty, value);
            }
        }

        /// <summary>
        /// Requires BindingContext to be a BasePopupViewModel; any other non-null type throws on
        /// the cast. Returning true marks the back press as handled, so the page does not close
        /// itself and dismissal is left to the command.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            ((BasePopupViewModel)BindingContext).DismissCommand.SafeExecute();
            return true;
        }
    }
}
