using System.Diagnostics.CodeAnalysis;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Drarovik.Common.Components
{
    /// <summary>
    /// Represents a view that displays web content.
    /// </summary>
    public sealed class SitecoreWebView : WebView
    {
        /// <summary>
        /// The bindable <see cref="NavigatingCommandProperty"/>.
        /// </summary>
        public static readonly BindableProperty NavigatingCommandProperty = 
            BindableProperty.Create(nameof(NavigatingCommand), typeof(IAsyncCommand<WebNavigatingEventArgs>),
            typeof(SitecoreWebView));

        /// <summary>
        /// The bindable <see cref="ExternalNavigatingCommandProperty"/>.
        /// </summary>
        public static readonly BindableProperty ExternalNavigatingCommandProperty =
            BindableProperty.Create(nameof(ExternalNavigatingCommand), typeof(IAsyncCommand<string>),
            typeof(SitecoreWebView));

        /// <summary>
        /// Gets or sets the command used when the view navigates.
        /// </summary>
        public IAsyncCommand<WebNavigatingEventArgs> NavigatingCommand
        {
            // Returns null until a command is set or bound, because the property is created
            // without a default value. The cast holds because the property only stores values of
            // its declared command type.
            get => (IAsyncCommand<WebNavigatingEventArgs>)GetValue(NavigatingCommandProperty);
            // Setting through the bindable property lets bindings and change notifications see the
            // new command.
            set => SetValue(NavigatingCommandProperty, value);
        }

        /// <summary>
        /// Gets or sets the command used for external navigation.
        /// </summary>
        public IAsyncCommand<string> ExternalNavigatingCommand
        {
            // Also null until set; this command takes a string rather than the navigation event
            // arguments.
            get => (IAsyncCommand<string>)GetValue(ExternalNavigatingCommandProperty);
            set => SetValue(ExternalNavigatingCommandProperty, value);
        }
    }
}
