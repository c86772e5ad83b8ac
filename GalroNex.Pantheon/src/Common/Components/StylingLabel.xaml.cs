/*
 * Turns a marked-up string into a FormattedText of styled and tappable spans. Setting Text stores
 * the raw string, and any change to the Tags collection triggers a rebuild as well. ProcessString
 * then runs ProcessStringSection, which hands each tag's regex to ProcessTag and
 * HandleSecondProcess to split the text into tagged and untagged sections. CreateSpan then turns
 * each section into one span. Link spans get a TapGestureRecognizer built from the label's
 * LinkCommand and CommandPropertyObject, and OnCommandChanged rewires those recognizers when the
 * command changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Input;
using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    [ContentProperty(nameof(Tags))]
    public sealed partial class StylingLabel
    {
        /// <summary>
        /// Changes go through OnTextChanged, which keeps the raw string and rebuilds FormattedText
        /// from it.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text),
                                    typeof(string),
                                    typeof(StylingLabel),
                                    null,
                                    BindingMode.OneWay,
                                    null,
                                    OnTextChanged);

        /// <summary>
        /// Every link span's tap recognizer takes this command; setting a new non-null command
        /// rewires the link spans already built.
        /// </summary>
        public static readonly BindableProperty LinkCommandProperty =
            BindableProperty.Create(
                                    nameof(LinkCommand),
                                    typeof(ICommand),
                                    typeof(StylingLabel),
                                    null,
                                    BindingMode.OneWay,
                                    null,
                                    OnCommandChanged);

        /// <summary>
        /// Passed as CommandParameter, but only read when a recognizer is created, so changing it
        /// alone does not update existing spans.
        /// </summary>
        public static readonly BindableProperty CommandPropertyObjectProperty =
            BindableProperty.Create(nameof(CommandPropertyObject),
                                    typeof(object),
                                    typeof(StylingLabel),
                                    null,
                                    BindingMode.TwoWay);

        /// <summary>
        /// Raw text with its markers still in place; FormattedText holds the stripped result, so
        /// every rebuild parses this instead.
        /// </summary>
        private string _originalText;

        private ObservableCollection<Tag> _tags;

        public StylingLabel()
        {
            _tags = new ObservableCollection<Tag>();
            // Subscribed before InitializeComponent so Tag elements added while the XAML loads
            // already trigger a rebuild.
            _tags.CollectionChanged += TagsOnCollectionChanged;

            InitializeComponent();
        }

        public IList<Tag> Tags => _tags;

        public ICommand LinkCommand
        {
            get => (ICommand) GetValue(LinkCommandProperty);
            set => SetValue(LinkCommandProperty, value);
        }

        public object CommandPropertyObject
        {
            get => GetValue(CommandPropertyObjectProperty);
            set => SetValue(CommandPropertyObjectProperty, value);
        }

        /// <summary>
        /// Only collection changes rebuild the text; editing a Tag's properties after it has been
        /// added does not.
        /// </summary>
        private void TagsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            FormattedText = ProcessString();
        }

        private static void OnTextChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            StylingLabel label = (StylingLabel) bindable;
            // A null value is ignored, so the previous raw text and FormattedText stay as they
            // were.
            if (newvalue is string stringValue)
            {
                label._originalText = stringValue;
                label.FormattedText = label.ProcessString();
            }
        }

        private FormattedString ProcessString()
        {
            FormattedString formattedText = new FormattedString();
            if (_originalText == null)
            {
                return formattedText;
            }

            // Each section becomes exactly one span, including sections with empty text.
            var sections = ProcessStringSection();
            foreach (var section in sections)
            {
                formattedText.Spans.Add(CreateSpan(section, this));
            }

            return formattedText;
        }

        /// <summary>
        /// Tags apply in collection order: the first tag splits the whole text, and each later tag
        /// only splits the sections produced before it.
        /// </summary>
        private List<StringSection> ProcessStringSection()
        {
            List<StringSection> processedTags = new List<StringSection>();
            foreach (Tag tag in _tags)
            {
                // For KeyStart "b" and KeyEnd "/b" this is ({{b}}.*?{{/b}}); the keys are not
                // escaped, so regex metacharacters in them act as pattern syntax.
                string pattern = @"({{" + tag.KeyStart + @"}}.*?{{" + tag.KeyEnd + @"}})";
                // On the first pass the list is still empty; ProcessTag always returns at least
                // one section, so later tags take the else branch.
                if (processedTags.IsNullOrEmpty())
                {
                    processedTags = ProcessTag(_originalText, pattern, tag);
                }
                else
                {
                    HandleSecondProcess(processedTags, tag, pattern);
                }
            }

            return processedTags;
        }

        /// <summary>
        /// Every section in which the tag matches is split.
        /// </summary>
        private static void HandleSecondProcess(List<StringSection> processedTags, Tag tag, string pattern)
        {
            for (int i = processedTags.Count - 1; i >= 0; i--)
            {
                StringSection processedTag = processedTags[i];
                List<StringSection> recentlyProcessedTags = ProcessTag(processedTag.Text, pattern, tag);
                // When there is no match, ProcessTag returns the whole text as its single first
                // section, so equal text means the section is left unchanged.
                if (recentlyProcessedTags.FirstOrDefault()?.Text.Equals(processedTag.Text) != false)
                {
                    continue;
                }

                int processedTagIndex = processedTags.IndexOf(processedTag);
                if (processedTagIndex == -1)
                {
                    continue;
                }

                // The section is replaced by the text before the first match, and the remaining
                // pieces are inserted right after it.
                processedTags[processedTagIndex] = recentlyProcessedTags.FirstOrDefault();
                if (recentlyProcessedTags.Count <= 1)
                {
                    continue;
                }

                // The list is walked from the end, so inserting after the current section does not
                // shift the sections still to be visited.
                processedTags.InsertRange(processedTagIndex + 1,
                                          recentlyProcessedTags.GetRange(1, recentlyProcessedTags.Count - 1));
            }
        }

        /// <summary>
        /// Untagged sections become plain spans; a tag's Style is applied only when it is set, and
        /// only IsLink tags get a tap recognizer.
        /// </summary>
        private static Span CreateSpan(StringSection section, StylingLabel bindable)
        {
            Span span = new Span
            {
                Text = section.Text
            };
            if (section.Tag == null)
            {
                return span;
            }

            if (section.Tag.Style != null)
            {
                span.Style = section.Tag.Style;
            }

            if (!section.Tag.IsLink)
            {
                return span;
            }

            span.GestureRecognizers.Clear();
            span.GestureRecognizers.Add(new TapGestureRecognizer
                                        {
                                            Command = bindable.LinkCommand,
                                            CommandParameter = bindable.CommandPropertyObject
                                        });

            return span;
        }

        private static void OnCommandChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            StylingLabel strLbl = (StylingLabel) bindable;
            // Setting the command to null leaves the existing recognizers in place.
            if (newvalue is ICommand command && strLbl.FormattedText != null)
            {
                IEnumerable<IList<IGestureRecognizer>> gestureRecognizers =
                    strLbl.FormattedText.Spans.Select(span => span.GestureRecognizers);
                foreach (IList<IGestureRecognizer> gesture in gestureRecognizers)
                {
                    // Spans without recognizers are the non-link ones, so plain text stays
                    // untappable.
                    if (gesture.IsNullOrEmpty())
                    {
                        continue;
                    }

                    gesture.Clear();
                    gesture.Add(new TapGestureRecognizer
                                {
                                    Command = strLbl.LinkCommand,
                                    CommandParameter = strLbl.CommandPropertyObject
                                });
                }
            }
        }

        /// <summary>
        /// Splits rawText into alternating untagged text and tagged matches, e.g. "a {{b}}x{{/b}}
        /// c" gives "a ", "x" (tagged), " c".
        /// </summary>
        private static List<StringSection> ProcessTag(string rawText, string pattern, Tag tag)
        {
            MatchCollection matches = Regex.Matches(rawText, pattern, RegexOptions.Singleline);

            List<StringSection> stringParts = new List<StringSection>();

            int length = 0;
            foreach (Match match in matches)
            {
                string textBeforeMatch = rawText.Substring(length, match.Index - length);
                stringParts.Add(new StringSection
                                {
                                    Text = textBeforeMatch
                                });
                // This is the same as match.Index + match.Length; for the example above it becomes
                // 2 + 12 = 14, where the tail starts.
                length += match.Index - length + match.Length;

                // Every {{...}} token inside the match is removed, so markers of a later tag
                // nested within this match are lost; Trim also drops surrounding whitespace such
                // as "{{b}} x {{/b}}" to "x".
                StringSection matchedString = new StringSection
                {
                    Tag = tag,
                    Text = Regex.Replace(match.Value, @"{{.*?}}", string.Empty).Trim()
                };
                stringParts.Add(matchedString);
            }

            // The tail is always added, even when it is empty, so the result never has zero
            // sections.
            stringParts.Add(new StringSection
                            {
                                Text = rawText.Substring(length)
                            });

            return stringParts;
        }

        #region Nested Classes/Structs

        /// <summary>
        /// One piece of the split text; Tag is null for text outside any markers.
        /// </summary>
        private sealed class StringSection
        {
            public string Text { get; set; }

            public Tag Tag { get; set; }
        }

        #endregion
    }
}
