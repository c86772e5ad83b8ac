using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.QuickAccess.Components
{
    /// <summary>
    /// The one-time internet code. CodeThreshold, CodeThresholdCommand, CodeExpiredCommand and
    /// IsStarted are the countdown's inputs as AuthenticationCodeView sets them.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AuthenticationCodeCard : ContentView
    {
        public static readonly BindableProperty CodeProperty = BindableProperty.Create(nameof(Code), typeof(string), typeof(AuthenticationCodeCard));
        public static readonly BindableProperty ButtonTextProperty = BindableProperty.Create(nameof(ButtonText), typeof(string), typeof(AuthenticationCodeCard));
        public static readonly BindableProperty ButtonCommandProperty = BindableProperty.Create(nameof(ButtonCommand), typeof(ICommand), typeof(AuthenticationCodeCard));
        public static readonly BindableProperty CodeExpiredCommandProperty = BindableProperty.Create(nameof(CodeExpiredCommand), typeof(ICommand), typeof(AuthenticationCodeCard));
        public static readonly BindableProperty CodeThresholdProperty = BindableProperty.Create(nameof(CodeThreshold), typeof(int), typeof(AuthenticationCodeCard));
        public static readonly BindableProperty CodeThresholdCommandProperty = BindableProperty.Create(nameof(CodeThresholdCommand), typeof(ICommand), typeof(AuthenticationCodeCard));
        public static readonly BindableProperty IsStartedProperty = BindableProperty.Create(nameof(IsStarted), typeof(bool), typeof(AuthenticationCodeCard));

        public AuthenticationCodeCard()
        {
            InitializeComponent();
        }

        public string Code { get => (string)GetValue(CodeProperty); set => SetValue(CodeProperty, value); }

        public string ButtonText { get => (string)GetValue(ButtonTextProperty); set => SetValue(ButtonTextProperty, value); }

        public ICommand ButtonCommand { get => (ICommand)GetValue(ButtonCommandProperty); set => SetValue(ButtonCommandProperty, value); }

        public ICommand CodeExpiredCommand { get => (ICommand)GetValue(CodeExpiredCommandProperty); set => SetValue(CodeExpiredCommandProperty, value); }

        public int CodeThreshold { get => (int)GetValue(CodeThresholdProperty); set => SetValue(CodeThresholdProperty, value); }

        public ICommand CodeThresholdCommand { get => (ICommand)GetValue(CodeThresholdCommandProperty); set => SetValue(CodeThresholdCommandProperty, value); }

        public bool IsStarted { get => (bool)GetValue(IsStartedProperty); set => SetValue(IsStartedProperty, value); }
    }
}
