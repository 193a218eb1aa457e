/*
 * Loads Italian language resources once, from AppBootstrapper's assembly, for the text classes.
 */
using Bss.Core.Lang;

namespace HouseProject.Core.Screens
{
    public static class LanguageManager
    {
        public static Language SelectedLanguage { get; } = Language.FromResource(Locale.Italian, null, typeof(AppBootstrapper).Assembly);
    }
}
