using System;
using System.Collections;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// A search field with a suggestion list beneath it: the typed text, the suggestions and the
    /// commands the field raises.
    /// </summary>
    public interface ISearchService
    {
        string Text { get; set; }

        IAsyncCommand ReturnCommand { get; }

        IEnumerable Suggestions { get; }

        bool SuggestionsVisible { get; set; }

        string Placeholder { get; set; }

        Color PlaceholderColor { get; }

        IAsyncCommand<object> ValueObtainedCommand { get; set; }

        ICommand TextChangedCommand { get; set; }

        Action AfterTextQueryFinish { get; set; }

        void ResetManager();
    }
}
