// Stand-in of the maker's JSON helpers (Newtonsoft.Json).
using Newtonsoft.Json;

namespace Bss.Core.Extensions
{
    public static class JsonExtensions
    {
        /// <summary>
        /// Empty, null or unreadable text gives defaultValue.
        /// </summary>
        public static T FromJSON<T>(this string json, T defaultValue = default(T))
        {
            if (string.IsNullOrEmpty(json))
                return defaultValue;
            try
            {
                var value = JsonConvert.DeserializeObject<T>(json);
                return value == null ? defaultValue : value;
            }
            catch (JsonException)
            {
                return defaultValue;
            }
        }

        public static string ToJSON(this object value) => JsonConvert.SerializeObject(value);
    }
}
