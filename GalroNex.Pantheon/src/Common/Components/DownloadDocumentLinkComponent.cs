using System.Windows.Input;
using GalroNex.Pantheon.Models.Models.Enums;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// A tappable link that downloads a document: tapping runs DownloadStatementCommand with
    /// CommandParameter, or with ReportType when no parameter is set.
    /// </summary>
    public class DownloadDocumentLinkComponent : ContentView
    {
        public static readonly BindableProperty DownloadStatementCommandProperty =
            BindableProperty.Create(nameof(DownloadStatementCommand), typeof(ICommand), typeof(DownloadDocumentLinkComponent));

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(DownloadDocumentLinkComponent));

        public static readonly BindableProperty ReportTypeProperty =
            BindableProperty.Create(nameof(ReportType), typeof(ReportFormatType), typeof(DownloadDocumentLinkComponent), ReportFormatType.Pdf);

        public static readonly BindableProperty StatementLabelProperty =
            BindableProperty.Create(nameof(StatementLabel), typeof(string), typeof(DownloadDocumentLinkComponent));

        public static readonly BindableProperty TextStyleProperty =
            BindableProperty.Create(nameof(TextStyle), typeof(Style), typeof(DownloadDocumentLinkComponent));

        public DownloadDocumentLinkComponent()
        {
            var label = new Label { VerticalOptions = LayoutOptions.Center, TextDecorations = TextDecorations.Underline };
            label.SetBinding(Label.TextProperty, new Binding(nameof(StatementLabel), source: this));
            label.SetBinding(StyleProperty, new Binding(nameof(TextStyle), source: this));
            Content = label;

            GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(Download) });
        }

        public ICommand DownloadStatementCommand
        {
            get => (ICommand)GetValue(DownloadStatementCommandProperty);
            set => SetValue(DownloadStatementCommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public ReportFormatType ReportType
        {
            get => (ReportFormatType)GetValue(ReportTypeProperty);
            set => SetValue(ReportTypeProperty, value);
        }

        public string StatementLabel
        {
            get => (string)GetValue(StatementLabelProperty);
            set => SetValue(StatementLabelProperty, value);
        }

        public Style TextStyle
        {
            get => (Style)GetValue(TextStyleProperty);
            set => SetValue(TextStyleProperty, value);
        }

        private void Download()
        {
            var parameter = CommandParameter ?? ReportType;
            if (IsEnabled && DownloadStatementCommand?.CanExecute(parameter) == true)
            {
                DownloadStatementCommand.Execute(parameter);
            }
        }
    }
}
