using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OrganisationAndProfile.CallManagment.Components
{
    /// <summary>
    /// One call-divert phone choice: a radio button in its group and the number's entry. The first
    /// validation error shows under the entry once it has been edited and is not valid.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class CallDivertPhoneField : Grid
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(CallDivertPhoneField), null, BindingMode.TwoWay);
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(CallDivertPhoneField));
        public static readonly BindableProperty GroupNameProperty = BindableProperty.Create(nameof(GroupName), typeof(string), typeof(CallDivertPhoneField));
        public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(CallDivertPhoneField), false, BindingMode.TwoWay);
        public static readonly BindableProperty IsEditableProperty = BindableProperty.Create(nameof(IsEditable), typeof(bool), typeof(CallDivertPhoneField), true);
        public static readonly BindableProperty IsTopBorderVisibleProperty = BindableProperty.Create(nameof(IsTopBorderVisible), typeof(bool), typeof(CallDivertPhoneField), true);
        public static readonly BindableProperty IsValidationEnabledProperty = BindableProperty.Create(nameof(IsValidationEnabled), typeof(bool), typeof(CallDivertPhoneField), true, propertyChanged: OnValidationChanged);
        public static readonly BindableProperty ErrorsProperty = BindableProperty.Create(nameof(Errors), typeof(List<string>), typeof(CallDivertPhoneField), propertyChanged: OnValidationChanged);
        public static readonly BindableProperty IsDirtyProperty = BindableProperty.Create(nameof(IsDirty), typeof(bool), typeof(CallDivertPhoneField), false, BindingMode.TwoWay, propertyChanged: OnValidationChanged);
        public static readonly BindableProperty IsSelectableProperty = BindableProperty.Create(nameof(IsSelectable), typeof(bool), typeof(CallDivertPhoneField), true);
        public static readonly BindableProperty TrailingContentProperty = BindableProperty.Create(nameof(TrailingContent), typeof(View), typeof(CallDivertPhoneField));
        public static readonly BindableProperty IsValidProperty = BindableProperty.Create(nameof(IsValid), typeof(bool), typeof(CallDivertPhoneField), true, propertyChanged: OnValidationChanged);

        public CallDivertPhoneField()
        {
            InitializeComponent();
        }

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }

        public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }

        public string GroupName { get => (string)GetValue(GroupNameProperty); set => SetValue(GroupNameProperty, value); }

        public bool IsSelected { get => (bool)GetValue(IsSelectedProperty); set => SetValue(IsSelectedProperty, value); }

        public bool IsEditable { get => (bool)GetValue(IsEditableProperty); set => SetValue(IsEditableProperty, value); }

        public bool IsTopBorderVisible { get => (bool)GetValue(IsTopBorderVisibleProperty); set => SetValue(IsTopBorderVisibleProperty, value); }

        public bool IsValidationEnabled { get => (bool)GetValue(IsValidationEnabledProperty); set => SetValue(IsValidationEnabledProperty, value); }

        public List<string> Errors { get => (List<string>)GetValue(ErrorsProperty); set => SetValue(ErrorsProperty, value); }

        public bool IsDirty { get => (bool)GetValue(IsDirtyProperty); set => SetValue(IsDirtyProperty, value); }

        public bool IsValid { get => (bool)GetValue(IsValidProperty); set => SetValue(IsValidProperty, value); }

        public bool IsSelectable { get => (bool)GetValue(IsSelectableProperty); set => SetValue(IsSelectableProperty, value); }

        public View TrailingContent { get => (View)GetValue(TrailingContentProperty); set => SetValue(TrailingContentProperty, value); }

        public string ErrorText => IsValidationEnabled && IsDirty && !IsValid && Errors?.Count > 0 ? Errors[0] : null;

        private void OnTextChanged(object sender, TextChangedEventArgs e) => IsDirty = true;

        private static void OnValidationChanged(BindableObject bindable, object oldValue, object newValue)
            => ((CallDivertPhoneField)bindable).OnPropertyChanged(nameof(ErrorText));
    }
}
