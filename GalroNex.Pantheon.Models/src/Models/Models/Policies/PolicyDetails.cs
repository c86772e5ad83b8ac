/*
 * Groups policy paragraphs under an integer id and a title. PolicyPageContent holds a sequence of
 * these.
 */
namespace GalroNex.Pantheon.Models.Models.Policies
{
    using System.Collections.Generic;
    using System.Diagnostics;

    public sealed class PolicyDetails
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _title;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IEnumerable<PolicyParagraph> _paragraphs;

        public int Id
        {
            get => _id;
            set => _id = value;
        }

        public string Title
        {
            get => _title;
            set => _title = value;
        }

        /// <summary>
        /// Each PolicyParagraph wraps its own sequence of Paragraph values, so the text sits two
        /// levels below this property.
        /// </summary>
        public IEnumerable<PolicyParagraph> Paragraphs
        {
            get => _paragraphs;
            set => _paragraphs = value;
        }
    }
}
