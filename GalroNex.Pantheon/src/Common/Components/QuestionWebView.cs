using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// The web view of a help answer; a link into the app runs NavigateToAppPageCommand with its
    /// address instead of opening it.
    /// </summary>
    public class QuestionWebView : WebView
    {
        public static readonly BindableProperty NavigateToAppPageCommandProperty =
            BindableProperty.Create(nameof(NavigateToAppPageCommand), typeof(ICommand), typeof(QuestionWebView));

        public QuestionWebView()
        {
            Navigating += (sender, e) =>
            {
                if (e.NavigationEvent == WebNavigationEvent.NewPage && NavigateToAppPageCommand?.CanExecute(e.Url) == true)
                {
                    e.Cancel = true;
                    NavigateToAppPageCommand.Execute(e.Url);
                }
            };
        }

        public ICommand NavigateToAppPageCommand
        {
            get => (ICommand)GetValue(NavigateToAppPageCommandProperty);
            set => SetValue(NavigateToAppPageCommandProperty, value);
        }
    }
}
