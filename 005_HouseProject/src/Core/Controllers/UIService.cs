namespace HouseProject.Core.Controllers
{
    /// <summary>
    /// Font choices the views ask for by name.
    /// </summary>
    public static class UIService
    {
        public static class Fonts
        {
            public const int Bold = FontType.Bold;
        }
    }
}
