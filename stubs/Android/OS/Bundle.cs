// Stand-in of android.os.Bundle: a string map.
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        /// <summary>
        /// Null keys throw here; Android's Bundle accepts them.
        /// </summary>
        readonly Dictionary<string, string> _strings = new Dictionary<string, string>();

        public string GetString(string key) => _strings.TryGetValue(key, out var value) ? value : null;

        public void PutString(string key, string value) => _strings[key] = value;
    }
}
