/*
 * Four profile sections, valued 0 to 3 in declaration order.
 */
namespace HouseProject.Core.Models
{
    public enum ProfileOption
    {
        PersonalData,

        Documents,

        Centers,

        Chat
    }
}
