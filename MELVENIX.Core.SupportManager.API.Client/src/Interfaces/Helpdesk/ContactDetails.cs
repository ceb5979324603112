/*
 * Holds a support contact's company, name and email as settable properties.
 */
namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Helpdesk;

internal class ContactDetails : IContactDetails
{
	public string Company { get; set; }
	public string Name { get; set; }
	public string Email { get; set; }
}
