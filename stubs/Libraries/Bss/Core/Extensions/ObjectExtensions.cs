// Stand-in of the maker's object-to-dictionary helper.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Bss.Core.Extensions
{
    public static class PropertyExtensions
    {
        /// <summary>
        /// Public instance properties by name, null values kept, the named ones left out.
        /// </summary>
        public static IDictionary<string, object> ToDictionary(this object source, params string[] ignoreMembers)
        {
            return source.GetType()
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.GetIndexParameters().Length == 0 && !ignoreMembers.Contains(p.Name))
                .ToDictionary(p => p.Name, p => p.GetValue(source));
        }
    }
}
