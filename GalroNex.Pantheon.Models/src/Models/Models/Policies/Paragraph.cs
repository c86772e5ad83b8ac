/*
 * Describes one block of policy text: an id, the text, two pairs of link start and end markers,
 * two parameter strings, an optional rendering style and a section type. Every member is a plain
 * stored value except IsBulletRenderingStyle, which is read from RenderingStyle each time.
 */
namespace GalroNex.Pantheon.Models.Models.Policies
{
    using System.Diagnostics;
    using Enums;

    public sealed class Paragraph
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _text;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _consumerInputLinkStart;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _consumerInputLinkEnd;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _consumerInputSecondLinkStart;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _consumerInputSecondLinkEnd;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _parameter1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _parameter2;
        /// <summary>
        /// Nullable, so a paragraph may carry no rendering style at all.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RenderingStyleType? _renderingStyle;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ParagraphSectionType _sectionType;

        public int Id
        {
            get => _id;
            set => _id = value;
        }

        public string Text
        {
            get => _text;
            set => _text = value;
        }

        /// <summary>
        /// Each start marker is stored apart from its end marker, and nothing checks that both of a
        /// pair are set.
        /// </summary>
        public string ConsumerInputLinkStart
        {
            get => _consumerInputLinkStart;
            set => _consumerInputLinkStart = value;
        }

        public string ConsumerInputLinkEnd
        {
            get => _consumerInputLinkEnd;
            set => _consumerInputLinkEnd = value;
        }

        public string ConsumerInputSecondLinkStart
        {
            get => _consumerInputSecondLinkStart;
            set => _consumerInputSecondLinkStart = value;
        }

        public string ConsumerInputSecondLinkEnd
        {
            get => _consumerInputSecondLinkEnd;
            set => _consumerInputSecondLinkEnd = value;
        }

        /// <summary>
        /// Parameter1 and Parameter2 are opaque strings here, and nothing in this class substitutes
        /// them into Text.
        /// </summary>
        public string Parameter1
        {
            get => _parameter1;
            set => _parameter1 = value;
        }

        public string Parameter2
        {
            get => _parameter2;
            set => _parameter2 = value;
        }

        public RenderingStyleType? RenderingStyle
        {
            get => _renderingStyle;
            set => _renderingStyle = value;
        }

        /// <summary>
        /// Not nullable, so it holds the enum's zero value when unset.
        /// </summary>
        public ParagraphSectionType SectionType
        {
            get => _sectionType;
            set => _sectionType = value;
        }

        /// <summary>
        /// This is computed on every read. Nullable equality against an enum constant is false when
        /// RenderingStyle is null, so both null and any other style give false. Only
        /// BulletPointCircle gives true.
        /// </summary>
        public bool IsBulletRenderingStyle => RenderingStyle == RenderingStyleType.BulletPointCircle;
    }
}
