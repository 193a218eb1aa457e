/*
 * A fragment that can be told to reload its content on demand.
 */
namespace HouseProject.Droid.Fragments
{
    public interface IRefreshableFragment
    {
        void Refresh();
    }
}
