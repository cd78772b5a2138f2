/// <summary>
/// String constants for SystemUsersEntity, each value except ClassName identical to its identifier.
/// SystemUsersInRolesSet and UserSettingValuesSet carry the same text as constants in
/// SystemRolesClass and UserSettingsClass, and IsDeleted matches SoftDeletableGenericBaseClass.
/// </summary>
public class SystemUsersClass {
	public const string ClassName = "SystemUsersEntity";
	public const string DateCreated = "DateCreated";
	public const string Username = "Username";
	public const string Password = "Password";
	public const string FirstName = "FirstName";
	public const string LastName = "LastName";
	public const string Email = "Email";
	public const string SystemUsersInRolesSet = "SystemUsersInRolesSet";
	public const string UserSettingValuesSet = "UserSettingValuesSet";
	public const string IsSuperuser = "IsSuperuser";
	public const string AuthenticationType = "AuthenticationType";
	public const string Filters = "Filters";
	public const string IsDeleted = "IsDeleted";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
}
