/*
 * Declares a sealed marker attribute usable on types, members, delegates and events; it holds two
 * boolean flags and no logic.
 */
using System;
using System.Linq.Expressions;
using Refit;
#pragma warning disable
namespace GalroNex.Pantheon.Api.RefitInternalGenerated
{
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Delegate | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Event | global::System.AttributeTargets.Field | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Struct)]
    sealed class PreserveAttribute : global::System.Attribute
    {
        /// <summary>
        /// A public field, so usages can set it as a named argument; unset, it stays false.
        /// </summary>
        public bool AllMembers;

        /// <summary>
        /// Likewise false unless named at the usage site.
        /// </summary>
        public bool Conditional;
    }
}
#pragma warning restore
