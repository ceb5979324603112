namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Helpdesk;

/// <summary>
/// Lists, parses and names the ESupportType values.
/// </summary>
internal class SupportType : ISupportType
{
	private static readonly Dictionary<ESupportType, string> FriendlyNames = new()
	{
		[ESupportType.Question] = "Question",
		[ESupportType.BugReport] = "Bug report",
		[ESupportType.FeatureRequest] = "Feature request",
		[ESupportType.License] = "License"
	};

	public List<string> GetAllSupportTypesAsString() => Enum.GetNames<ESupportType>().ToList();

	/// <summary>
	/// Throws an ArgumentException for a name that is no support type.
	/// </summary>
	public ESupportType GetSupportTypeFromString(string SupportTypeName) => Enum.IsDefined(typeof(ESupportType), SupportTypeName)
		? Enum.Parse<ESupportType>(SupportTypeName)
		: throw new ArgumentException($"{SupportTypeName} is no support type.", nameof(SupportTypeName));

	public string GetFriendlyNameForSupportType(ESupportType Support) => FriendlyNames[Support];
}
