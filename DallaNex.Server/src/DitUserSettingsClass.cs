/// <summary>
/// String constants for DitUserSettingsEntity, each value except ClassName matching its identifier.
/// </summary>
public class DitUserSettingsClass {
	public const string ClassName = "DitUserSettingsEntity";
	public const string Id = "Id";
	public const string SettingValue = "SettingValue";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
}
