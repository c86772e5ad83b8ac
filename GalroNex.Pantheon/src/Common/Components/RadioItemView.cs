using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// A radio button showing Text, one of its GroupName; the user's check runs Command with
    /// CommandParameter (a check set through IsChecked does not). A line under it shows while IsBottomLineVisible.
    /// </summary>
    public class RadioItemView : StackLayout
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(RadioItemView));

        public static readonly BindableProperty GroupNameProperty =
            BindableProperty.Create(nameof(GroupName), typeof(string), typeof(RadioItemView));

        public static readonly BindableProperty IsCheckedProperty =
            BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(RadioItemView), false, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((RadioItemView)bindable).OnIsCheckedChanged((bool)newValue));

        public static readonly BindableProperty IsBottomLineVisibleProperty =
            BindableProperty.Create(nameof(IsBottomLineVisible), typeof(bool), typeof(RadioItemView), false);

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(RadioItemView));

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(RadioItemView));

        private bool _isCheckedByUser;

        public RadioItemView()
        {
            Spacing = 0;

            var radioButton = new RadioButton();
            radioButton.SetBinding(RadioButton.ContentProperty, new Binding(nameof(Text), source: this));
            radioButton.SetBinding(RadioButton.GroupNameProperty, new Binding(nameof(GroupName), source: this));
            radioButton.SetBinding(RadioButton.IsCheckedProperty, new Binding(nameof(IsChecked), BindingMode.TwoWay, source: this));
            // The user checks the button itself; a check that comes from IsChecked's binding reaches the view first.
            radioButton.PropertyChanging += (sender, e) => _isCheckedByUser =
                e.PropertyName == RadioButton.IsCheckedProperty.PropertyName && !radioButton.IsChecked && !IsChecked;

            var bottomLine = new HorizontalSeparator();
            bottomLine.SetBinding(IsVisibleProperty, new Binding(nameof(IsBottomLineVisible), source: this));

            Children.Add(radioButton);
            Children.Add(bottomLine);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public string GroupName
        {
            get => (string)GetValue(GroupNameProperty);
            set => SetValue(GroupNameProperty, value);
        }

        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }

        public bool IsBottomLineVisible
        {
            get => (bool)GetValue(IsBottomLineVisibleProperty);
            set => SetValue(IsBottomLineVisibleProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        private void OnIsCheckedChanged(bool isChecked)
        {
            var isCheckedByUser = _isCheckedByUser;
            _isCheckedByUser = false;
            if (isChecked && isCheckedByUser && Command?.CanExecute(CommandParameter) == true)
            {
                Command.Execute(CommandParameter);
            }
        }
    }
}
