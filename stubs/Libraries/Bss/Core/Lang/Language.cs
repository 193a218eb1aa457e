// Stand-in of the maker's translation table: the texts of one language, read from an embedded resource.
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Bss.Core.Lang
{
    public class Language
    {
        readonly IDictionary<string, string> _texts;

        Language(IDictionary<string, string> texts)
        {
            _texts = texts;
        }

        /// <summary>
        /// A missing key gives "".
        /// </summary>
        public string this[string key] => key != null && _texts.TryGetValue(key, out var text) ? text : "";

        /// <summary>
        /// Reads the resource "Lang/&lt;code&gt;.txt" of the assembly (the caller's when null); the
        /// default parser reads "key = value" lines.
        /// </summary>
        public static Language FromResource(Locale locale, IParser parser = null, Assembly assembly = null)
        {
            var name = $"Lang/{locale.Code}.txt";
            using (var stream = (assembly ?? Assembly.GetCallingAssembly()).GetManifestResourceStream(name))
            {
                if (stream == null)
                    throw new FileNotFoundException("Missing language resource", name);
                using (var reader = new StreamReader(stream))
                    return new Language((parser ?? new LineParser()).Parse(reader.ReadToEnd()));
            }
        }

        /// <summary>
        /// One "key = value" a line, split at the first " = "; lines starting with # and lines
        /// without " = " are skipped.
        /// </summary>
        class LineParser : IParser
        {
            public IDictionary<string, string> Parse(string text)
            {
                var texts = new Dictionary<string, string>();
                foreach (var line in text.Split('\n'))
                {
                    var trimmed = line.TrimEnd('\r');
                    var at = trimmed.IndexOf(" = ");
                    if (trimmed.StartsWith("#") || at < 0)
                        continue;
                    texts[trimmed.Substring(0, at).Trim()] = trimmed.Substring(at + 3);
                }
                return texts;
            }
        }
    }
}
