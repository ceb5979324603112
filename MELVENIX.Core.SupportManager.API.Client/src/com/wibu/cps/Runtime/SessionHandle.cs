namespace com.wibu.cps.Runtime
{
    /// <summary>
    /// Session handed out by an IHandleSource; nothing reads its members.
    /// </summary>
    public class SessionHandle
    {
    }

    /// <summary>
    /// Licence entry passed to the filter handlers; nothing reads its members.
    /// </summary>
    public class LicenseContext
    {
    }
}
