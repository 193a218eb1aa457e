/*
 * Six list and info module kinds for documents, services and emergencies.
 */
namespace HouseProject.Core.Models
{
    public enum TypeModule
    {
        DocumentsList,

        DocumentsInfo,

        ServiceList,

        ServiceInfo,

        EmergencyList,

        EmergencyInfo
    }
}
