/*
 * Asks the user for a photo source. None and Unknown alias Cancel, and PhotoLibrary aliases
 * Gallery.
 */
using System.Threading.Tasks;

namespace Dradetix.Core.Views
{
    public interface IMediaDialog
    {
        Task<SourceType> ShowAsync();
    }
    
    public enum SourceType
    {
        Cancel,
        Camera,
        Gallery,
        None = Cancel,
        PhotoLibrary = Gallery,
        Unknown = Cancel
    }
}
