using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// What every input field shares: its text, placeholder, colours, borders, trailing content and
    /// the validation state its view model binds (errors are shown when dirty, invalid and enabled).
    /// </summary>
    public abstract class BaseTextField : Grid
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(BaseTextField), null, BindingMode.TwoWay);

        public static readonly BindableProperty PlaceholderProperty =
            BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(BaseTextField));

        public static readonly BindableProperty PlaceholderColorProperty =
            BindableProperty.Create(nameof(PlaceholderColor), typeof(Color), typeof(BaseTextField), Color.Default);

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(BaseTextField), Color.Default);

        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(BaseTextField), Color.Default);

        public static readonly BindableProperty ErrorsProperty =
            BindableProperty.Create(nameof(Errors), typeof(List<string>), typeof(BaseTextField));

        public static readonly BindableProperty IsDirtyProperty =
            BindableProperty.Create(nameof(IsDirty), typeof(bool), typeof(BaseTextField), false, BindingMode.TwoWay);

        public static readonly BindableProperty IsValidProperty =
            BindableProperty.Create(nameof(IsValid), typeof(bool), typeof(BaseTextField), true);

        public static readonly BindableProperty IsValidationEnabledProperty =
            BindableProperty.Create(nameof(IsValidationEnabled), typeof(bool), typeof(BaseTextField), false);

        public static readonly BindableProperty IsTopBorderVisibleProperty =
            BindableProperty.Create(nameof(IsTopBorderVisible), typeof(bool), typeof(BaseTextField), false);

        public static readonly BindableProperty IsBottomBorderVisibleProperty =
            BindableProperty.Create(nameof(IsBottomBorderVisible), typeof(bool), typeof(BaseTextField), true);

        public static readonly BindableProperty TrailingContentProperty =
            BindableProperty.Create(nameof(TrailingContent), typeof(View), typeof(BaseTextField));

        /// <summary>
        /// Run with the field itself when the user completes the entry (return key).
        /// </summary>
        public static readonly BindableProperty OnCompleteCommandProperty =
            BindableProperty.Create(nameof(OnCompleteCommand), typeof(ICommand), typeof(BaseTextField));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public string Placeholder
        {
            get => (string)GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }

        public Color PlaceholderColor
        {
            get => (Color)GetValue(PlaceholderColorProperty);
            set => SetValue(PlaceholderColorProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public List<string> Errors
        {
            get => (List<string>)GetValue(ErrorsProperty);
            set => SetValue(ErrorsProperty, value);
        }

        public bool IsDirty
        {
            get => (bool)GetValue(IsDirtyProperty);
            set => SetValue(IsDirtyProperty, value);
        }

        public bool IsValid
        {
            get => (bool)GetValue(IsValidProperty);
            set => SetValue(IsValidProperty, value);
        }

        public bool IsValidationEnabled
        {
            get => (bool)GetValue(IsValidationEnabledProperty);
            set => SetValue(IsValidationEnabledProperty, value);
        }

        public bool IsTopBorderVisible
        {
            get => (bool)GetValue(IsTopBorderVisibleProperty);
            set => SetValue(IsTopBorderVisibleProperty, value);
        }

        public bool IsBottomBorderVisible
        {
            get => (bool)GetValue(IsBottomBorderVisibleProperty);
            set => SetValue(IsBottomBorderVisibleProperty, value);
        }

        public ICommand OnCompleteCommand
        {
            get => (ICommand)GetValue(OnCompleteCommandProperty);
            set => SetValue(OnCompleteCommandProperty, value);
        }

        public View TrailingContent
        {
            get => (View)GetValue(TrailingContentProperty);
            set => SetValue(TrailingContentProperty, value);
        }
    }
}
