/// <summary>
/// String constants for UserSettingValuesEntity. SettingValue matches the constant of the same name
/// in ApplicationSettingsClass and DitUserSettingsClass.
/// </summary>
public class UserSettingValuesClass {
	public const string ClassName = "UserSettingValuesEntity";
	public const string UserSetting = "UserSetting";
	public const string SystemUser = "SystemUser";
	public const string SettingValue = "SettingValue";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
}
