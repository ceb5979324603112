namespace MELVENIX.Core.SupportManager.Properties
{
    /// <summary>
    /// Where the support manager's REST server is reached; by default this machine.
    /// </summary>
    public class Settings
    {
        public static Settings Default { get; } = new Settings();

        public string ApiServer { get; set; } = "localhost";
        public int ApiPort { get; set; } = 5080;
        public string ApiFolder { get; set; } = "api";
        public bool ApiUseTLS { get; set; } = false;
    }
}
