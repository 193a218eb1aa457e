/*
 * Says whether a save inserts a new record or updates one.
 */
namespace Dradetix.Core.Models
{
    public enum UpdateType
    {
        Insert = 0,
        Update = 1
    }
}
