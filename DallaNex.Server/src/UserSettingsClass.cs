/// <summary>
/// String constants for UserSettingsEntity. Name, FriendlyName and Description are as in
/// ApplicationSettingsClass, plus UserSettingGroup, DefaultValue and UserSettingValuesSet; values
/// other than ClassName equal their identifiers.
/// </summary>
public class UserSettingsClass {
	public const string ClassName = "UserSettingsEntity";
	public const string UserSettingGroup = "UserSettingGroup";
	public const string Name = "Name";
	public const string FriendlyName = "FriendlyName";
	public const string Description = "Description";
	public const string DefaultValue = "DefaultValue";
	public const string UserSettingValuesSet = "UserSettingValuesSet";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
}
