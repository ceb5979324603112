namespace MELVENIX.Core.License.CodeMeter.Interfaces.Enums
{
    /// <summary>
    /// How a licence is reached: on a local dongle or from a network licence server.
    /// </summary>
    public enum LicenseType
    {
        Dongle,
        Network
    }
}
