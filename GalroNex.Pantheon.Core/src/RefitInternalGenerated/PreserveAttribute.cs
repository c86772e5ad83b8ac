/*
 * Declares a Preserve marker attribute with AllMembers and Conditional flags. It can be applied to
 * classes, members, delegates, enums, interfaces and structs, and it is excluded from code
 * coverage.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace GalroNex.Pantheon.Core.RefitInternalGenerated
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Delegate | AttributeTargets.Enum | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Struct)] 
    [ExcludeFromCodeCoverage]
    #pragma warning disable
    internal sealed class PreserveAttribute : Attribute
    {
           public bool AllMembers;
           public bool Conditional;
    }
    #pragma warning restore
}
