using System;

namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.CodeMeter
{
    /// <summary>
    /// An update of a licence key
    /// </summary>
    public interface IKeyUpdate
    {
        DateTime UpDateTime { get; set; }
        string KeyNumber { get; set; }
    }
}
