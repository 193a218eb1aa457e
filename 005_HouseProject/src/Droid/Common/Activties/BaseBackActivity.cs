namespace HouseProject.Droid.Common.Activties
{
    /// <summary>
    /// The back screen under its older namespace.
    /// </summary>
    public abstract class BaseBackActivity : HouseProject.Droid.Activities.BaseBackActivity
    {
    }
}
