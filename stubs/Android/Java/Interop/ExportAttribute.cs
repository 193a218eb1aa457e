// Stand-in of Java.Interop's [Export]: marks a method Java may call by name.
using System;

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute()
        {
        }

        public ExportAttribute(string name) => Name = name;

        public string Name { get; }
    }
}
