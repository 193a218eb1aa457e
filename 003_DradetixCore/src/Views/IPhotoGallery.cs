/*
 * Shows a list of image strings, starting at the given position.
 */
using System.Collections.Generic;

namespace Dradetix.Core.Views
{
    public interface IPhotoGallery
    {
        void ShowImages(IList<string> images, int currentPosition);
    }
}
