// Stand-in of java.util.UUID: the code imports this namespace but calls nothing in it.
namespace Java.Util
{
    public sealed class UUID
    {
    }
}
