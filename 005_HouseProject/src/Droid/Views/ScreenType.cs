/*
 * Screens of the Android app, with implicit values from Home at 0 to Notifications at 9.
 */
namespace HouseProject.Droid.Views
{
    public enum ScreenType
    {
        Home,
        PersonalData,
        Professionals,
        Login,
        Offers,
        Chat,
        Agenda,
        MyRequest,
        Documents,
        Notifications
    }
}
