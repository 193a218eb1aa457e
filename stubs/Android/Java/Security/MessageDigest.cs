// Stand-in of java.security.MessageDigest: the code imports this namespace but calls nothing in it.
namespace Java.Security
{
    public sealed class MessageDigest
    {
    }
}
