/*
 * Declares a marker attribute with two flags and no behavior of its own. The Xamarin linker keeps
 * members tagged with an attribute named Preserve, so code carrying it is not stripped.
 */
namespace RefitInternalGenerated
{
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.AttributeUsage(
        global::System.AttributeTargets.Class |
        global::System.AttributeTargets.Struct |
        global::System.AttributeTargets.Enum |
        global::System.AttributeTargets.Constructor |
        global::System.AttributeTargets.Method |
        global::System.AttributeTargets.Property |
        global::System.AttributeTargets.Field |
        global::System.AttributeTargets.Event |
        global::System.AttributeTargets.Interface |
        global::System.AttributeTargets.Delegate
    )]
    internal sealed class PreserveAttribute : global::System.Attribute
    {
        /// <summary>
        /// Asks the linker to keep every member of the tagged type.
        /// </summary>
        public bool AllMembers;

        public bool Conditional;
    }
}
