/// <summary>
/// String constants for ApplicationSettingGroupsEntity, each value except ClassName equal to its
/// identifier. Id, Version and ComparingGuid appear in every such constant class.
/// </summary>
public class ApplicationSettingGroupsClass {
	public const string ClassName = "ApplicationSettingGroupsEntity";
	public const string Name = "Name";
	public const string FriendlyName = "FriendlyName";
	public const string Description = "Description";
	public const string ApplicationSettingsSet = "ApplicationSettingsSet";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
}
