/*
 * Holds one image name string for a slider image entry.
 */
namespace Dradetix.Core.Dto
{
    public class SliderImageDto
    {
        public string image_name { get; set; }
    }
}
