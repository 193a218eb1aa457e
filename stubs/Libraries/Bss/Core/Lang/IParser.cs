// Stand-in of the maker's translation-file parser contract.
using System.Collections.Generic;

namespace Bss.Core.Lang
{
    public interface IParser
    {
        IDictionary<string, string> Parse(string text);
    }
}
