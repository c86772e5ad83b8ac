/*
 * Declares a marker attribute with no behaviour of its own, so its meaning comes from whatever
 * reads it; the service classes mark themselves with it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace RefitInternalGenerated
{
    [ExcludeFromCodeCoverage]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum |
                    AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property |
                    AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface |
                    AttributeTargets.Delegate)]
    internal sealed class PreserveAttribute : Attribute
    {
        /// <summary>
        /// Both fields are settable as named arguments, e.g. [Preserve(AllMembers = true)], while a
        /// bare [Preserve] leaves both false.
        /// </summary>
        public bool AllMembers;
        public bool Conditional;
    }
}
