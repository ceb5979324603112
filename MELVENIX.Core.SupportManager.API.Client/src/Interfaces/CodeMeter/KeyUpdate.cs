/*
 * Records when a key, identified by its key number, was updated.
 */
namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.CodeMeter;

internal class KeyUpdate : IKeyUpdate
{
    public DateTime UpDateTime { get; set; }
    public string KeyNumber { get; set; }
}
