namespace HouseProject.Droid
{
    public static class DimensionExtensions
    {
        /// <summary>
        /// Device-independent pixels to screen pixels, for the views that import no namespace
        /// providing it.
        /// </summary>
        public static int DpToPixel(this int dp) => Bss.Core.Extensions.TextExtensions.DpToPixel(dp);
    }
}
