using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// A label whose text marks up to two links between start and end patterns: the marked text
    /// is shown in LinkStyle and a tap on it runs LinkCommand (or SecondLinkCommand) with
    /// LinkCommandParameter, else CommandPropertyObject.
    /// </summary>
    public class LinkableLabel : Label
    {
        public static new readonly BindableProperty TextProperty = Create(nameof(Text), typeof(string));
        public static readonly BindableProperty LinkCommandProperty = Create(nameof(LinkCommand), typeof(ICommand));
        public static readonly BindableProperty LinkCommandParameterProperty = Create(nameof(LinkCommandParameter), typeof(object));
        public static readonly BindableProperty LinkPatternStartProperty = Create(nameof(LinkPatternStart), typeof(string));
        public static readonly BindableProperty LinkPatternEndProperty = Create(nameof(LinkPatternEnd), typeof(string));
        public static readonly BindableProperty LinkStyleProperty = Create(nameof(LinkStyle), typeof(Style));
        public static readonly BindableProperty SecondLinkCommandProperty = Create(nameof(SecondLinkCommand), typeof(ICommand));
        public static readonly BindableProperty SecondLinkPatternStartProperty = Create(nameof(SecondLinkPatternStart), typeof(string));
        public static readonly BindableProperty SecondLinkPatternEndProperty = Create(nameof(SecondLinkPatternEnd), typeof(string));
        public static readonly BindableProperty CommandPropertyObjectProperty = Create(nameof(CommandPropertyObject), typeof(object));

        public new string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public ICommand LinkCommand
        {
            get => (ICommand)GetValue(LinkCommandProperty);
            set => SetValue(LinkCommandProperty, value);
        }

        public object LinkCommandParameter
        {
            get => GetValue(LinkCommandParameterProperty);
            set => SetValue(LinkCommandParameterProperty, value);
        }

        public string LinkPatternStart
        {
            get => (string)GetValue(LinkPatternStartProperty);
            set => SetValue(LinkPatternStartProperty, value);
        }

        public string LinkPatternEnd
        {
            get => (string)GetValue(LinkPatternEndProperty);
            set => SetValue(LinkPatternEndProperty, value);
        }

        public Style LinkStyle
        {
            get => (Style)GetValue(LinkStyleProperty);
            set => SetValue(LinkStyleProperty, value);
        }

        public ICommand SecondLinkCommand
        {
            get => (ICommand)GetValue(SecondLinkCommandProperty);
            set => SetValue(SecondLinkCommandProperty, value);
        }

        public string SecondLinkPatternStart
        {
            get => (string)GetValue(SecondLinkPatternStartProperty);
            set => SetValue(SecondLinkPatternStartProperty, value);
        }

        public string SecondLinkPatternEnd
        {
            get => (string)GetValue(SecondLinkPatternEndProperty);
            set => SetValue(SecondLinkPatternEndProperty, value);
        }

        public object CommandPropertyObject
        {
            get => GetValue(CommandPropertyObjectProperty);
            set => SetValue(CommandPropertyObjectProperty, value);
        }

        /// <summary>
        /// The spans of the first and the second link, when the text has them.
        /// </summary>
        public (Span First, Span Second) LinkSpan { get; private set; }

        private static BindableProperty Create(string name, System.Type type) =>
            BindableProperty.Create(name, type, typeof(LinkableLabel), propertyChanged: (b, o, n) => ((LinkableLabel)b).BuildText());

        private void BuildText()
        {
            var text = Text ?? string.Empty;
            var formatted = new FormattedString();
            Span first = null;
            Span second = null;
            var position = 0;

            while (position < text.Length)
            {
                var firstStart = IndexOf(text, LinkPatternStart, position);
                var secondStart = IndexOf(text, SecondLinkPatternStart, position);
                var isSecond = secondStart >= 0 && (firstStart < 0 || secondStart < firstStart);
                var start = isSecond ? secondStart : firstStart;
                if (start < 0)
                {
                    break;
                }

                var startPattern = isSecond ? SecondLinkPatternStart : LinkPatternStart;
                var endPattern = isSecond ? SecondLinkPatternEnd : LinkPatternEnd;
                var linkStart = start + startPattern.Length;
                var end = IndexOf(text, endPattern, linkStart);
                if (end < 0)
                {
                    end = text.Length;
                }

                formatted.Spans.Add(new Span { Text = text.Substring(position, start - position) });
                var link = new Span { Text = text.Substring(linkStart, end - linkStart), Style = LinkStyle };
                link.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => RunLink(isSecond ? SecondLinkCommand : LinkCommand)) });
                formatted.Spans.Add(link);
                if (isSecond)
                {
                    second ??= link;
                }
                else
                {
                    first ??= link;
                }

                position = end + (string.IsNullOrEmpty(endPattern) || end >= text.Length ? 0 : endPattern.Length);
            }

            if (position < text.Length)
            {
                formatted.Spans.Add(new Span { Text = text.Substring(position) });
            }

            LinkSpan = (first, second);
            FormattedText = formatted;
        }

        private void RunLink(ICommand command)
        {
            var parameter = LinkCommandParameter ?? CommandPropertyObject;
            if (command?.CanExecute(parameter) == true)
            {
                command.Execute(parameter);
            }
        }

        private static int IndexOf(string text, string pattern, int start) =>
            string.IsNullOrEmpty(pattern) ? -1 : text.IndexOf(pattern, start, System.StringComparison.Ordinal);
    }
}
