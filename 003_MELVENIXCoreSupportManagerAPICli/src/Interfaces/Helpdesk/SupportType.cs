namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Helpdesk;

/// <summary>
/// Has no members; it only satisfies ISupportType.
/// </summary>
internal class SupportType : ISupportType
{
}
