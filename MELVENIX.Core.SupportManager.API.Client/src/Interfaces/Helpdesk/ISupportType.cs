using System;
using System.Collections.Generic;

namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Helpdesk
{
    /// <summary>
    /// Helper Interface to support types used in support manager
    /// </summary>
    public interface ISupportType
    {
        /// <summary>
        /// Returns all supported types as list
        /// </summary>
        List<string> GetAllSupportTypesAsString();
        /// <summary>
        /// Returns the Enum type for its saved string representation
        /// </summary>
        ESupportType GetSupportTypeFromString(string SupportTypeName);
        /// <summary>
        /// Allows retrieving the user friendly name for a known Enum
        /// </summary>
        string GetFriendlyNameForSupportType(ESupportType Support);
    }
}
