/*
 * Picks which list an agenda shows, estimates or documents.
 */
namespace HouseProject.Core.ViewModels.Agenda
{
    public enum TypeAgenda
    {
        Estimates,
        Documents
    }
}
