/*
 * Shared base for search-box view models. It holds the suggestion list, its visibility and the
 * placeholder as bindable properties, and leaves the search text, the return command and the reset
 * logic to derived classes. The placeholder is translated once at construction. The commands and
 * the after-query callback are plain settable slots that a derived class or the view fills in.
 */
using System.Collections;
using System.Diagnostics;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public abstract class BaseSearchService : ObservableObject, ISearchService
    {
        /// <summary>
        /// Threshold of 3 characters exposed to derived classes; nothing in this base class reads
        /// it.
        /// </summary>
        protected const int AmountOfCharactersToStartSearch = 3;

        private IEnumerable _suggestions;
        private bool _suggestionsVisible;
        private string _placeholder;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ITranslator _translator;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IAsyncCommand<object> _valueObtainedCommand;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ICommand _textChangedCommand;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Action _afterTextQueryFinish;

        public abstract string Text { get; set; }

        public abstract IAsyncCommand ReturnCommand { get; }

        protected BaseSearchService(ITranslator translator)
        {
            _translator = translator;
            Placeholder = translator.Translate(LabelConstants.TypeCentreNameKey);
        }

        public ITranslator Translator => _translator;

        public IEnumerable Suggestions
        {
            get => _suggestions;
            // SetProperty raises PropertyChanged only when the value differs, so assigning the
            // same collection instance again notifies nothing.
            set => SetProperty(ref _suggestions, value, nameof(Suggestions));
        }

        public bool SuggestionsVisible
        {
            get => _suggestionsVisible;
            set => SetProperty(ref _suggestionsVisible, value, nameof(SuggestionsVisible));
        }

        public string Placeholder
        {
            get => _placeholder;
            set => SetProperty(ref _placeholder, value, nameof(Placeholder));
        }

        /// <summary>
        /// Looked up from the application's resources on every read, not cached.
        /// </summary>
        public Color PlaceholderColor => (Color)Application.Current?.Resources["Default"];

        public IAsyncCommand<object> ValueObtainedCommand
        {
            get => _valueObtainedCommand;
            // Unlike the properties above, these setters raise no change notification, so they
            // should be assigned before a view binds to them.
            set => _valueObtainedCommand = value;
        }

        public ICommand TextChangedCommand
        {
            get => _textChangedCommand;
            set => _textChangedCommand = value;
        }

        public System.Action AfterTextQueryFinish
        {
            get => _afterTextQueryFinish;
            set => _afterTextQueryFinish = value;
        }

        public abstract void ResetManager();
    }
}
