/*
 * Wraps a sequence of Paragraph values, forming the level between PolicyDetails and the individual
 * paragraphs.
 */
namespace GalroNex.Pantheon.Models.Models.Policies
{
    using System.Collections.Generic;
    using System.Diagnostics;

    public sealed class PolicyParagraph
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IEnumerable<Paragraph> _values;

        /// <summary>
        /// Null until set.
        /// </summary>
        public IEnumerable<Paragraph> Values
        {
            get => _values;
            set => _values = value;
        }
    }
}
