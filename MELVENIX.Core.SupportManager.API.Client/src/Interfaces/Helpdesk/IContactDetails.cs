namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Helpdesk
{
    /// <summary>
    /// Who sends a helpdesk message
    /// </summary>
    public interface IContactDetails
    {
        string Company { get; set; }
        string Name { get; set; }
        string Email { get; set; }
    }
}
