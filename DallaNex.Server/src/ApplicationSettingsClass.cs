/// <summary>
/// String constants for ApplicationSettingsEntity, each value except ClassName equal to its
/// identifier. Name, FriendlyName and Description carry the same text as in
/// ApplicationSettingGroupsClass.
/// </summary>
public class ApplicationSettingsClass {
	public const string ClassName = "ApplicationSettingsEntity";
	public const string ApplicationSettingGroup = "ApplicationSettingGroup";
	public const string Name = "Name";
	public const string FriendlyName = "FriendlyName";
	public const string Description = "Description";
	public const string SettingValue = "SettingValue";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
}
