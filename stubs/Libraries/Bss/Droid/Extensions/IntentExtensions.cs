// Stand-in of the framework's intent extras helpers: objects travel as JSON strings.
using Android.Content;
using Bss.Core.Extensions;

namespace Bss.Droid.Extensions
{
    public enum DataType
    {
        Json
    }

    public static class IntentExtensions
    {
        public static Intent SetData(this Intent intent, string key, object value, DataType type = DataType.Json) =>
            intent.PutExtra(key, value.ToJSON());

        /// <summary>
        /// defaultValue when the extra is missing or unreadable.
        /// </summary>
        public static T GetData<T>(this Intent intent, string key, T defaultValue = default(T)) =>
            intent.GetStringExtra(key).FromJSON(defaultValue);
    }
}
