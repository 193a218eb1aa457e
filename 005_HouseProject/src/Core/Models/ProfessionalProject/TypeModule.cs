/*
 * Two module kinds, customer info and customer list, separate from
 * HouseProject.Core.Models.TypeModule.
 */
namespace HouseProject.Core.Models.ProfessionalProject
{
    public enum TypeModule
    {
        CustomersInfo,

        CustomersList
    }
}
