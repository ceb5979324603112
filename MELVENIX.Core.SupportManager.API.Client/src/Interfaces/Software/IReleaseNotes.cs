using System;
using System.Collections.Generic;

namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Software
{
    /// <summary>
    /// Release notes of a specific version of a tool/software
    /// </summary>
    public interface IReleaseNotes
    {
        /// <summary>
        /// Version the release notes belong to
        /// </summary>
        string Version { get; }

        /// <summary>
        /// contains an Enumerable of various known issues
        /// </summary>
        IEnumerable<IReleaseNote> KnownIssues { get; }

        /// <summary>
        /// Enumerable of various new features
        /// </summary>
        IEnumerable<IReleaseNote> NewFeatures { get; }

        /// <summary>
        /// Enumerable of various fixes
        /// </summary>
        IEnumerable<IReleaseNote> Fixes { get; }

    }
}
