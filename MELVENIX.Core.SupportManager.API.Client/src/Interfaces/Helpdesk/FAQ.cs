/*
 * Carries one frequently asked question: its title and its message text.
 */
namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Helpdesk;

public class FAQ : IFAQ
{
    public string Title { get; set; }
    public string Message { get; set; }
}
