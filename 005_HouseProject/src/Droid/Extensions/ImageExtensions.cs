/*
 * Puts the app's ic_menu_logo drawable into a drawee view as a local resource image.
 */
using Com.Facebook.Drawee.View;

namespace HouseProject.Droid.Extensions
{
    public static class ImageExtensions
    {
        /// <summary>
        /// Shows the app's logo.
        /// </summary>
        public static void SetLogoImage(this SimpleDraweeView imageView)
        {
            imageView.SetActualImageResource(Resource.Drawable.ic_menu_logo);
        }
    }
}
