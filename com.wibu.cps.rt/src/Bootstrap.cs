/// <summary>
/// Initialize only forwards to ce.we, passing no arguments and returning nothing.
/// </summary>
internal class Bootstrap
{
    internal static void Initialize()
    {
        com.wibu.cps.rt.ce.we();
    }
}
