/*
 * Records a type together with an ordered list of named parameter values, each held as a key/value
 * entry.
 */
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Common
{
    public sealed class PageState
    {
        public Type Type { get; set; }
        public List<ParameterState> Parameters { get; set; }
    }
}
