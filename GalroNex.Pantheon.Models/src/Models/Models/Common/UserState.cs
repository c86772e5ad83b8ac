/*
 * Saved navigation state: the current tab as a string, plus lists of page and tab parameter
 * states.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Common
{
    public sealed class UserState
    {
        public string TabIndex { get; set; }
        public List<PageState> Pages { get; set; }
        public List<ParameterState> TabParameters { get; set; }
    }
}
