/*
 * Names the two mobile platforms the device can report as.
 */
namespace Dradetix.Core
{
    public enum DeviceType
    {
        iOS,
        Android
    }
}
