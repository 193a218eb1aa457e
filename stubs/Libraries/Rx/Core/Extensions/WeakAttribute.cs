// Stand-in of the framework's [Weak] marker for fields that must not keep their target alive (meant for iOS; nothing to do on Android).
using System;

namespace Rx.Core.Extensions
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class WeakAttribute : Attribute
    {
    }
}
