namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Helpdesk
{
    /// <summary>
    /// Kinds of support request
    /// </summary>
    public enum ESupportType
    {
        Question,
        BugReport,
        FeatureRequest,
        License
    }
}
