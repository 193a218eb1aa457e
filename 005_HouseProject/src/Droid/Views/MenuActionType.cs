/*
 * Menu actions, backed by implicit int values counted from Logout at 0. Login is set equal to
 * User, so both are 13, and counting resumes from there: Notifications is 14 and None is 15.
 */
namespace HouseProject.Droid.Views
{
    public enum MenuActionType
    {
        Logout,
        Request,
        Emergency,
        QuotationRequest,
        Home,
        PersonalData,
        Documents,
        Professionals,
        Chat,
        MyRequest,
        Estimates,
        Agenda,
        Offers,
        User,
        Login = User,
        Notifications,
        None
    }
}
