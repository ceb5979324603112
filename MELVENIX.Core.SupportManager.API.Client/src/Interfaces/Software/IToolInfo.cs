/*
 * Read-only view of a released tool: name, version, release time and its release notes.
 */
using System;
using System.Collections.Generic;

namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Software
{
    public interface IToolInfo
    {
        DateTime ReleaseDateTime { get; }

        string VersionNumber { get; }

        string ToolName { get; }

        IEnumerable<IReleaseNotes> ReleaseNotes { get; }
    }
}
