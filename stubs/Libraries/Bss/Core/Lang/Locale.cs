// Stand-in of the maker's language descriptor.
namespace Bss.Core.Lang
{
    public class Locale
    {
        public Locale(string code)
        {
            Code = code;
        }

        public static Locale Italian { get; } = new Locale("it");

        /// <summary>
        /// Two-letter language code; names the resource "Lang/&lt;Code&gt;.txt".
        /// </summary>
        public string Code { get; }
    }
}
