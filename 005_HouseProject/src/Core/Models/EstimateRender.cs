/*
 * Eight estimate sections, valued zero to seven in declaration order.
 */
namespace HouseProject.Core.Models
{
    public enum EstimateRender
    {
        Info,

        Price,

        Time,

        Data,

        Agreement,

        ChooseData,

        Doc,

        Paymant
    }
}
