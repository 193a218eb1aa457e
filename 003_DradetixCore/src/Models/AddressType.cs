/*
 * Address categories, with Other first at value zero.
 */
namespace Dradetix.Core.Models
{
    public enum AddressType
    {
        Other,
        House,
        Work
    }
}
