/*
 * Plain data for a dialog: an optional logo and main image, plus title and message text.
 */
using Dradetix.Core.ViewModels;

namespace HouseProject.Core.ViewModels
{
    public class ImageDialogViewModel
    {
        public ImageViewModel LogoImage { get; set; }
        public ImageViewModel Image { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
    }
 
}
