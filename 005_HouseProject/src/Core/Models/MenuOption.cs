/*
 * Six menu entries, numbered from zero in declaration order.
 */
namespace HouseProject.Core.Models
{
    public enum MenuOption
    {
        Home,

        Profile,

        MyRequests,

        Agenda,
           
        Offers,

        User
    }
}
