/*
 * Holds one process-wide Language, loaded once from this assembly's resources for the Italian
 * locale.
 */
using System.Reflection;
using Bss.Core.Lang;

namespace Dradetix.Core.Screens
{
    public static class LanguageManager
    {
        public static Language SelectedLanguage { get; } = Language.FromResource(Locale.Italian, null, typeof(LanguageManager).Assembly);
    }
}
