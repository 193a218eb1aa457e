/*
 * Names the ways an account can be registered: App, Richeste or Facebook.
 */
namespace HouseProject.Core.ViewModels
{
    public enum RegisterType
    {
        App,
        Richeste,
        Facebook
    }
}
