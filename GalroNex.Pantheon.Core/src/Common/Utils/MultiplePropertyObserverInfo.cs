/*
 * Holds the property names to watch on one source and the callback that MultiplePropertyObserver
 * runs when one of them changes.
 */
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.Common.Utils
{
    public sealed class MultiplePropertyObserverInfo
    {
        public List<string> PropertyNames { get; set; } = null!;
        public Action<MultiplePropertyObserverInfo, string?> OnPropertyChangedAction { get; set; } = null!;
    }
}
