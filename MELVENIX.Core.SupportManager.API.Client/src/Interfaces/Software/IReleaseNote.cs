using System;

namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Software
{
    /// <summary>
    /// A single entry of the release notes
    /// </summary>
    public interface IReleaseNote
    {
        /// <summary>
        /// Describes the release note
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Shorter Version of the release note
        /// </summary>
        string Title { get; set; }

    }
}
