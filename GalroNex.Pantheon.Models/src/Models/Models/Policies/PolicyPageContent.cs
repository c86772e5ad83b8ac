/*
 * Forms the top of the policy model: a page title, a sequence of PolicyDetails, and a
 * string-to-string dictionary of parameters.
 */
namespace GalroNex.Pantheon.Models.Models.Policies
{
    using System.Collections.Generic;
    using System.Diagnostics;

    public sealed class PolicyPageContent
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _pageTitle;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IEnumerable<PolicyDetails> _content;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dictionary<string, string> _paramsDictionary;

        public string PageTitle
        {
            get => _pageTitle;
            set => _pageTitle = value;
        }

        public IEnumerable<PolicyDetails> Content
        {
            get => _content;
            set => _content = value;
        }

        /// <summary>
        /// The setter stores the given reference, so later changes to that dictionary are seen
        /// here. A Dictionary created with the default comparer matches keys case-sensitively.
        /// </summary>
        public Dictionary<string, string> ParamsDictionary
        {
            get => _paramsDictionary;
            set => _paramsDictionary = value;
        }
    }
}
