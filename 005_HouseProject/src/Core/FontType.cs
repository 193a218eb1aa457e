/*
 * Integer codes 0, 1 and 2 for regular, semibold and bold fonts.
 */
namespace HouseProject.Core
{
    public static class FontType
    {
        public const int Regular = 0;

        public const int Semibold = 1;

        public const int Bold = 2;
    }
}
