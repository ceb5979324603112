namespace MELVENIX.Core.License.CodeMeter.Interfaces
{
    /// <summary>
    /// A licence that can be acquired through the LicenseManager.
    /// </summary>
    public interface ILicense : ILicenseInfo
    {
        /// <summary>
        /// True only while the licence's entry handle is held.
        /// </summary>
        bool IsAcquired { get; }

        /// <summary>
        /// Gives the entry handle back.
        /// </summary>
        void Release();
    }
}
