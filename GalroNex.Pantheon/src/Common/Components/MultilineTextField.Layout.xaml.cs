/*
 * Builds the field's layout in code: a five-row grid of header, top border, editor, bottom border
 * and error label bound to this field's properties, with triggers restyling parts when disabled or
 * when dirty, invalid and validated.
 */
using System.Collections.Generic;
using System.ComponentModel;

using GalroNex.Pantheon.Common.Converters;
using Xamarin.CommunityToolkit.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace GalroNex.Pantheon.Common.Components
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class MultilineTextField : BaseTextField
    {
        private MultilineTextField MultilineTextFieldRootView;
        private Xamarin.Forms.Editor Editor;

        #region Xaml Loader

        private void InitializeComponent()
        {
            var notNullOrEmptyConverter = new IsNotNullOrEmptyConverter();
            var firstValidationErrorConverter = new FirstValidationErrorConverter();

            Resources = new ResourceDictionary
            {
                { "NotNullOrEmptyConverter", notNullOrEmptyConverter },
                { "FirstValidationErrorConverter", firstValidationErrorConverter }
            };

            var editor = new Xamarin.Forms.Editor();

            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("MultilineTextFieldRootView", this);
            if (StyleId == null)
                StyleId = "MultilineTextFieldRootView";
            nameScope.RegisterName("Editor", editor);
            if (editor.StyleId == null)
                editor.StyleId = "Editor";

            MultilineTextFieldRootView = this;
            Editor = editor;

            Padding = new Thickness(0d);
            Focused += MultilineTextFieldRootView_Focused;
            RowSpacing = 0d;

            // Invalid state of the whole field
            var invalidTrigger = new MultiTrigger(typeof(MultilineTextField));
            invalidTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsDirty", source: this), Value = true });
            invalidTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsValid", source: this), Value = false });
            invalidTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsValidationEnabled", source: this), Value = true });
            invalidTrigger.Setters.Add(new Setter { Property = EditorBackgroundColorProperty, Value = FindStaticResource("ErrorBackgroundColor") });
            invalidTrigger.Setters.Add(new Setter { Property = BorderColorProperty, Value = FindStaticResource("ErrorColor") });
            Triggers.Add(invalidTrigger);

            var disabledTrigger = new DataTrigger(typeof(MultilineTextField))
            {
                Binding = new Binding("IsEnabled", source: this),
                Value = false
            };
            disabledTrigger.Setters.Add(new Setter { Property = EditorBackgroundColorProperty, Value = FindStaticResource("DisabledFieldBackgroundColor") });
            Triggers.Add(disabledTrigger);

            var editorDisabledTrigger = new DataTrigger(typeof(MultilineTextField))
            {
                Binding = new Binding("IsEditorEnabled", source: this),
                Value = false
            };
            editorDisabledTrigger.Setters.Add(new Setter { Property = EditorBackgroundColorProperty, Value = FindStaticResource("DisabledFieldBackgroundColor") });
            Triggers.Add(editorDisabledTrigger);

            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var tapGestureRecognizer = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            tapGestureRecognizer.Tapped += OnTapped;
            GestureRecognizers.Add(tapGestureRecognizer);

            // Header
            var headerLabel = new HeaderLabel();
            Grid.SetRow(headerLabel, 0);
            headerLabel.AutomationId = "MultilineTextFieldHeaderLabel";
            headerLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Title", converter: notNullOrEmptyConverter, source: this));
            headerLabel.SetValue(HeaderLabel.LineBreakModeProperty, LineBreakMode.WordWrap);
            headerLabel.SetBinding(HeaderLabel.TextProperty, new Binding("Title", source: this));
            headerLabel.SetBinding(HeaderLabel.TrailingContentProperty, new Binding("TrailingContent", source: this));
            var headerDisabledTrigger = new DataTrigger(typeof(HeaderLabel))
            {
                Binding = new Binding("IsEnabled", source: this),
                Value = false
            };
            headerDisabledTrigger.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = FindStaticResource("DisabledFieldBackgroundColor") });
            headerDisabledTrigger.Setters.Add(new Setter { Property = HeaderLabel.TextColorProperty, Value = FindStaticResource("BodyTextColorGray") });
            headerLabel.Triggers.Add(headerDisabledTrigger);
            Children.Add(headerLabel);

            // Top border
            var topSeparator = new HorizontalSeparator();
            Grid.SetRow(topSeparator, 1);
            topSeparator.SetBinding(BaseSeparator.LineColorProperty, new Binding("BorderColor", source: this));
            Children.Add(topSeparator);

            // Editor
            var editorContainer = new StackLayout();
            Grid.SetRow(editorContainer, 2);
            editorContainer.SetBinding(VisualElement.BackgroundColorProperty, new Binding("EditorBackgroundColor", source: this));

            editor.Margin = new Thickness(16d);
            editor.SetBinding(Xamarin.Forms.Editor.AutoSizeProperty, new Binding("EditorAutoSize", source: this));
            editor.AutomationId = "MultilineTextFieldEditor";
            editor.BackgroundColor = Color.Transparent;
            editor.SetDynamicResource(Xamarin.Forms.Editor.FontFamilyProperty, "LatoRegular");
            editor.FontSize = (double)FindStaticResource("EntryDefaultFontSize");
            editor.SetBinding(VisualElement.HeightRequestProperty, new Binding("EditorHeight", source: this));
            editor.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsEditorEnabled", source: this));
            editor.SetBinding(InputView.KeyboardProperty, new Binding("Keyboard", source: this));
            editor.SetBinding(InputView.MaxLengthProperty, new Binding("TextLimit", source: this));
            editor.SetBinding(Xamarin.Forms.Editor.PlaceholderProperty, new Binding("Placeholder", source: this));
            editor.SetBinding(Xamarin.Forms.Editor.PlaceholderColorProperty, new Binding("PlaceholderColor", source: this));
            editor.SetBinding(Xamarin.Forms.Editor.TextProperty, new Binding("Text", source: this));
            editor.TextChanged += Editor_TextChanged;
            editor.SetBinding(Xamarin.Forms.Editor.TextColorProperty, new Binding("TextColor", source: this));
            editor.Unfocused += Editor_Unfocused;
            editor.VerticalOptions = LayoutOptions.Center;
            editor.Visual = (IVisual)new VisualTypeConverter().ConvertFromInvariantString("BorderlessEditorVisual");
            var editorTextDisabledTrigger = new DataTrigger(typeof(Xamarin.Forms.Editor))
            {
                Binding = new Binding("IsEditorEnabled", source: this),
                Value = false
            };
            editorTextDisabledTrigger.Setters.Add(new Setter { Property = Xamarin.Forms.Editor.TextColorProperty, Value = FindStaticResource("BodyTextColorGray") });
            editor.Triggers.Add(editorTextDisabledTrigger);
            editorContainer.Children.Add(editor);
            Children.Add(editorContainer);

            // Bottom border
            var bottomSeparator = new HorizontalSeparator();
            Grid.SetRow(bottomSeparator, 3);
            bottomSeparator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBottomBorderVisible", source: this));
            bottomSeparator.SetBinding(BaseSeparator.LineColorProperty, new Binding("BorderColor", source: this));
            var bottomSeparatorInvalidTrigger = new MultiTrigger(typeof(HorizontalSeparator));
            bottomSeparatorInvalidTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsDirty", source: this), Value = true });
            bottomSeparatorInvalidTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsValid", source: this), Value = false });
            bottomSeparatorInvalidTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsValidationEnabled", source: this), Value = true });
            bottomSeparatorInvalidTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            bottomSeparator.Triggers.Add(bottomSeparatorInvalidTrigger);
            Children.Add(bottomSeparator);

            // Validation error
            var errorLabel = new Label();
            Grid.SetRow(errorLabel, 4);
            errorLabel.Margin = new Thickness(16d, 10d);
            errorLabel.AutomationId = "MultilineTextFieldErrorLabel";
            errorLabel.FontSize = 14d;
            errorLabel.IsVisible = false;
            errorLabel.Style = (Style)FindStaticResource("ErrorLabel");
            errorLabel.SetBinding(Label.TextProperty, new Binding("Errors", converter: firstValidationErrorConverter, source: this));
            var errorLabelInvalidTrigger = new MultiTrigger(typeof(Label));
            errorLabelInvalidTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsDirty", source: this), Value = true });
            errorLabelInvalidTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsValid", source: this), Value = false });
            errorLabelInvalidTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsValidationEnabled", source: this), Value = true });
            errorLabelInvalidTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            errorLabel.Triggers.Add(errorLabelInvalidTrigger);
            Children.Add(errorLabel);
        }

        private object FindStaticResource(string key)
        {
            // Local resources are searched before application ones; a missing key throws instead
            // of returning null.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }

        #endregion
    }
}
