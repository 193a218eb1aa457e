/*
 * Tells which way a user signed in: the normal way or Facebook.
 */
namespace HouseProject.Core.Utils
{
    public enum LoginType
    {
        Normal,
        Facebook
    }
}
