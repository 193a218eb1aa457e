/*
 * Declares a sealed internal attribute with AllMembers and Conditional flags that may be placed on
 * classes, members, delegates, enums, events, interfaces and structs; it holds no logic. It is
 * excluded from code coverage, and missing XML comment warnings (1591) are turned off around it.
 */
using System;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 1591

namespace RefitInternalGenerated
{
    [ExcludeFromCodeCoverage]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Delegate |
                    AttributeTargets.Enum | AttributeTargets.Event | AttributeTargets.Field |
                    AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property |
                    AttributeTargets.Struct)]
    sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers;

        public bool Conditional;
    }
}

#pragma warning restore
