/// <summary>
/// String constants for UserSettingGroupsEntity, laid out like ApplicationSettingGroupsClass but
/// with UserSettingsSet in place of ApplicationSettingsSet.
/// </summary>
public class UserSettingGroupsClass {
	public const string ClassName = "UserSettingGroupsEntity";
	public const string Name = "Name";
	public const string FriendlyName = "FriendlyName";
	public const string Description = "Description";
	public const string UserSettingsSet = "UserSettingsSet";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
}
