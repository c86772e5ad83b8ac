/*
 * Extends the Xamarin.Forms WebView with a bindable property that holds an async command taking
 * navigation-event arguments, so a binding can supply it.
 */
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    public class SecureWebView : WebView
    {
        /// <summary>
        /// No default value is given, so the command stays null until bound or set.
        /// </summary>
        public static readonly BindableProperty NavigatingCommandProperty =
            BindableProperty.Create(nameof(NavigatingCommand), typeof(IAsyncCommand<WebNavigatingEventArgs>), typeof(SecureWebView));

        public IAsyncCommand<WebNavigatingEventArgs> NavigatingCommand
        {
            get => (IAsyncCommand<WebNavigatingEventArgs>)GetValue(NavigatingCommandProperty);
            set => SetValue(NavigatingCommandProperty, value);
        }
    }
}
