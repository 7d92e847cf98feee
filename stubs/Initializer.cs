// Stand-in for the start-up hook that readies the hidden string table in the original build.
// Nothing needs readying here, so each call does nothing.
internal static class Initializer
{
    public static void Run()
    {
    }

    public static void Initialize()
    {
    }
}
