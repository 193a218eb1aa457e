/*
 * Image shape options; Rounded is an alias of RoundCorner.
 */
namespace Dradetix.Core.ViewModels
{
    public enum ImageTransform
    {
        None,
        RoundCorner,
        Circle,
        Rounded = RoundCorner
    }
}
