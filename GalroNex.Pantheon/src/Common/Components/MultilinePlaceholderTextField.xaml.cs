/*
 * A multiline text input that shows and hides its own placeholder label and exposes bindable
 * properties for the keyboard, a description, leading and trailing images, a leading-image command
 * and a maximum length. Editor events drive the behaviour. Focusing hides the placeholder.
 * Unfocusing marks the field dirty, re-checks the placeholder against the current text and runs
 * the focus-changed command. A text change runs TextChangedCommand and then shows the placeholder
 * only when the new text is empty. Completion runs OnCompleteCommand when it allows it.
 */
using System;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class MultilinePlaceholderTextField : BaseTextField
    {
        public MultilinePlaceholderTextField() : base()
        {
            InitializeComponent();
        }

        public Keyboard Keyboard
        {
            get => (Keyboard)GetValue(KeyboardProperty);
            set => SetValue(KeyboardProperty, value);
        }

        public bool IsDescriptionVisible
        {
            get => (bool)GetValue(IsDescriptionVisibleProperty);
            set => SetValue(IsDescriptionVisibleProperty, value);
        }
        public string Description
        {
            get => (string)GetValue(DescriptionProperty);
            set => SetValue(DescriptionProperty, value);
        }
        public ImageSource TrailingImageSource
        {
            get => (ImageSource)GetValue(TrailingImageSourceProperty);
            set => SetValue(TrailingImageSourceProperty, value);
        }

        public ImageSource LeadingImageSource
        {
            get => (ImageSource)GetValue(LeadingImageSourceProperty);
            set => SetValue(LeadingImageSourceProperty, value);
        }

        public ICommand LeadingImageCommand
        {
            get => (ICommand)GetValue(LeadingImageCommandProperty);
            set => SetValue(LeadingImageCommandProperty, value);
        }

        public int MaxLength
        {
            get => (int)GetValue(MaxLengthProperty);
            set => SetValue(MaxLengthProperty, value);
        }

        /// <summary>
        /// Hides the inherited Focus: it focuses the control itself, then the inner Entry, and
        /// returns only the Entry's result.
        /// </summary>
        public new bool Focus()
        {
            base.Focus();
            return Entry.Focus();
        }

        private void OnTapped(object sender, EventArgs args)
        {
            // The property pattern also skips the call when Entry is null, so tapping an already
            // focused or missing Entry does nothing.
            if (Entry is { IsFocused: false })
            {
                Entry.Focus();
            }
        }

        private void Editor_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The command gets the raw event args before the placeholder is updated. A null
            // command is skipped.
            TextChangedCommand?.Execute(e);
            HandlePlaceholderVisibility(e.NewTextValue);
        }

        private void Editor_Unfocused(object sender, FocusEventArgs e)
        {
            // On unfocus IsFocused is false, so IsDirty becomes true. Nothing here ever resets it
            // to false.
            var isDIrty = !e.IsFocused;
            if (isDIrty)
            {
                IsDirty = true;
            }

            // Re-checks against Entry.Text because Editor_Focused hid the placeholder whatever the
            // text was.
            HandlePlaceholderVisibility(Entry.Text);

            OnFocusChangedCommand.SafeExecute(this, true);
        }

        private void Editor_Completed(object sender, EventArgs e)
        {
            // CanExecute is asked with this control as the parameter before Execute receives the
            // same value.
            if (OnCompleteCommand != null && OnCompleteCommand.CanExecute(this))
            {
                OnCompleteCommand?.Execute(this);
            }
        }

        private void Editor_Focused(object sender, FocusEventArgs e)
        {
            // Hides the placeholder even when the text is empty. If the text is still empty, it
            // comes back on unfocus.
            if (PlaceholderLabel.IsVisible)
            {
                PlaceholderLabel.IsVisible = false;
            }
        }

        private void HandlePlaceholderVisibility(string text)
        {
            // Null and "" both count as empty, but whitespace counts as text, so "  " keeps the
            // placeholder hidden.
            if (string.IsNullOrEmpty(text))
            {
                PlaceholderLabel.IsVisible = true;
            }
            else
            {
                PlaceholderLabel.IsVisible = false;
            }
        }
    }
}
