/*
 * Hosts a payment web view inside a Grid and handles the navigating, navigated and form-submitted
 * events of its child PaymentWebView. Each navigation request is checked against the bound
 * CanProcessUrl predicate. A finished page load runs CompleteCommand with false, and a form
 * submission runs it with true. A positive ReservedHeight is passed to the web view as
 * FocusedElementAddedValue. The two-way bindable properties let a view model supply the predicate
 * and the command.
 */
using System;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentFrameWebView : Grid
    {
        /// <summary>
        /// Each change runs ReservedHeightChanged. The default of 0 leaves the web view unchanged.
        /// </summary>
        public static readonly BindableProperty ReservedHeightProperty = BindableProperty.Create(
            nameof(ReservedHeight), typeof(double), typeof(PaymentFrameWebView), default(double), BindingMode.TwoWay,
            propertyChanged: ReservedHeightChanged);

        public static readonly BindableProperty UrlProperty = BindableProperty.Create(
            nameof(Url), typeof(string), typeof(PaymentFrameWebView), null, BindingMode.TwoWay);

        public static readonly BindableProperty CanShowWebProperty = BindableProperty.Create(
            nameof(CanShowWeb), typeof(bool), typeof(PaymentFrameWebView), null, BindingMode.TwoWay);

        public static readonly BindableProperty CompleteCommandProperty = BindableProperty.Create(
            nameof(CompleteCommand), typeof(ICommand), typeof(PaymentFrameWebView), null, BindingMode.TwoWay);

        /// <summary>
        /// Decides which URLs the web view may load. It must be set before the first navigation
        /// because WebViewOnNavigating calls it directly.
        /// </summary>
        public static readonly BindableProperty CanProcessUrlProperty = BindableProperty.Create(
            nameof(CanProcessUrl), typeof(Func<string, bool>), typeof(PaymentFrameWebView), null, BindingMode.TwoWay);

        public PaymentFrameWebView()
        {
            InitializeComponent();
        }

        public double ReservedHeight
        {
            get => (double) GetValue(ReservedHeightProperty);
            set => SetValue(ReservedHeightProperty, value);
        }

        public string Url
        {
            get => (string) GetValue(UrlProperty);
            set => SetValue(UrlProperty, value);
        }

        public bool CanShowWeb
        {
            get => (bool) GetValue(CanShowWebProperty);
            set => SetValue(CanShowWebProperty, value);
        }

        public ICommand CompleteCommand
        {
            get => (ICommand) GetValue(CompleteCommandProperty);
            set => SetValue(CompleteCommandProperty, value);
        }

        public Func<string, bool> CanProcessUrl
        {
            get => (Func<string, bool>) GetValue(CanProcessUrlProperty);
            set => SetValue(CanProcessUrlProperty, value);
        }

        public void UnfocusWebView()
        {
            PaymentWebView.Unfocus();
        }

        private static void ReservedHeightChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            // The pattern matches skip the update when the bindable is another type or the new
            // value is not a double.
            if (!(bindable is PaymentFrameWebView view) || !(newvalue is double keyboardSize))
                return;

            // Zero or negative values are ignored, so the previous value stays. For example, 300
            // followed by 0 leaves FocusedElementAddedValue at 300.
            if (keyboardSize > 0)
                view.PaymentWebView.FocusedElementAddedValue = keyboardSize;
        }

        private void WebViewOnNavigating(object sender, WebNavigatingEventArgs e)
        {
            // The load is cancelled whenever the predicate returns false for the requested URL.
            e.Cancel = !CanProcessUrl(e.Url);
        }

        private void WebViewOnNavigated(object sender, WebNavigatedEventArgs e)
        {
            // Passing false tells the command that a page load finished rather than a form being
            // submitted.
            CompleteCommand.SafeExecute(false);
        }

        private void WebViewOnFormSubmitted(object sender, EventArgs e)
        {
            // Passing true tells the command that a form was submitted.
            CompleteCommand.SafeExecute(true);
        }
    }
}
