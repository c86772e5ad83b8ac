/*
 * Wraps a multiline Editor in a text field built on BaseTextField, with bindable properties for
 * its keyboard, title, background, height, auto-sizing, text limit and enabled state. Tapping the
 * field or focusing its root view hands focus to the editor, but only while IsEditorEnabled is
 * true and the editor is not already focused. Losing editor focus marks the field dirty through
 * the inherited IsDirty. When auto-sizing is on, each text change lets the editor grow past
 * EditorHeight but never shrink below it.
 */
using System;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
    public sealed partial class MultilineTextField : BaseTextField
    {
        public static readonly BindableProperty KeyboardProperty =
            BindableProperty.Create("Keyboard", typeof(Keyboard), typeof(MultilineTextField), Keyboard.Default);

        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(MultilineTextField), default(string));

        public static readonly BindableProperty EditorBackgroundColorProperty =
            BindableProperty.Create(nameof(EditorBackgroundColor), typeof(Color), typeof(MultilineTextField), default(Color));

        public static readonly BindableProperty EditorHeightProperty =
            BindableProperty.Create(nameof(EditorHeight), typeof(float), typeof(MultilineTextField), 120F, propertyChanged: (bindable, oldValue, newValue) =>
            {
                var view = (MultilineTextField)bindable;
                // Every later change to EditorHeight is pushed straight into the editor's
                // requested height.
                view.Editor.HeightRequest = (float)newValue;
            });

        public static readonly BindableProperty EditorAutoSizeProperty =
            BindableProperty.Create(nameof(EditorAutoSize), typeof(EditorAutoSizeOption), typeof(MultilineTextField), default(EditorAutoSizeOption));

        public static readonly BindableProperty TextLimitProperty =
            BindableProperty.Create(nameof(TextLimit), typeof(int), typeof(MultilineTextField), default(int));

        /// <summary>
        /// Starts true: the editor takes input unless a page turns it off.
        /// </summary>
        public static readonly BindableProperty IsEditorEnabledProperty =
            BindableProperty.Create(nameof(IsEditorEnabled), typeof(bool), typeof(MultilineTextField), true);

        public MultilineTextField()
        {
            // Must run before any handler below, since they all reach the Editor built here.
            InitializeComponent();
        }

        public Keyboard Keyboard
        {
            get { return (Keyboard)GetValue(KeyboardProperty); }
            set { SetValue(KeyboardProperty, value); }
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public Color EditorBackgroundColor
        {
            get => (Color)GetValue(EditorBackgroundColorProperty);
            set => SetValue(EditorBackgroundColorProperty, value);
        }

        public float EditorHeight
        {
            get => (float)GetValue(EditorHeightProperty);
            set => SetValue(EditorHeightProperty, value);
        }

        public EditorAutoSizeOption EditorAutoSize
        {
            get => (EditorAutoSizeOption)GetValue(EditorAutoSizeProperty);
            set => SetValue(EditorAutoSizeProperty, value);
        }

        public int TextLimit
        {
            get => (int)GetValue(TextLimitProperty);
            set => SetValue(TextLimitProperty, value);
        }

        public bool IsEditorEnabled
        {
            get => (bool)GetValue(IsEditorEnabledProperty);
            set => SetValue(IsEditorEnabledProperty, value);
        }

        private void OnTapped(object sender, EventArgs args)
        {
            // Skipping an already focused editor avoids a redundant Focus call, and a disabled
            // editor is never given focus this way.
            if (!Editor.IsFocused && IsEditorEnabled)
            {
                Editor.Focus();
            }
        }

        private void Editor_Unfocused(object sender, FocusEventArgs e)
        {
            // The flag is only ever set here, never cleared, so one visit to the editor leaves the
            // field dirty.
            if (!e.IsFocused)
            {
                IsDirty = true;
            }
        }

        private void MultilineTextFieldRootView_Focused(object sender, FocusEventArgs e)
        {
            // Same guard as OnTapped, so focusing the root view behaves like a tap.
            if (!Editor.IsFocused && IsEditorEnabled)
            {
                Editor.Focus();
            }
        }

        private void Editor_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (EditorAutoSize == EditorAutoSizeOption.Disabled)
                return;

            // Clearing the explicit height with -1 lets Measure report the content's natural
            // height instead of the current fixed request.
            Editor.HeightRequest = -1;
            var result = Editor.Measure(Editor.Width, double.MaxValue, MeasureFlags.None);

            // With EditorHeight 120, text measuring 80 snaps back to 120, while text measuring 200
            // keeps the request at -1 so the editor grows to fit.
            if (result.Request.Height <= EditorHeight)
            {
                Editor.HeightRequest = EditorHeight;
            }
        }
    }
}
