// Stand-in of Fresco's URI helpers.
namespace Com.Facebook.Common.Util
{
    public static class UriUtil
    {
        /// <summary>
        /// The res:/// URI of a drawable.
        /// </summary>
        public static Android.Net.Uri GetUriForResourceId(int resourceId) => Android.Net.Uri.Parse("res:///" + resourceId);

        /// <summary>
        /// Null for a null or empty text.
        /// </summary>
        public static Android.Net.Uri ParseUriOrNull(string uriAsString) =>
            string.IsNullOrEmpty(uriAsString) ? null : Android.Net.Uri.Parse(uriAsString);
    }
}
