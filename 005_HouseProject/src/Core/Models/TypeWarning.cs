/*
 * Warning levels; Null is 0, so it is the default value.
 */
namespace HouseProject.Core.Models
{
    public enum TypeWarning
    {
        Null,

        Normal,

        Emergency
    }
}
