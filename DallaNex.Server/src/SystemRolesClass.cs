/// <summary>
/// String constants for SystemRolesEntity. SystemUsersInRolesSet recurs in SystemUsersClass, and
/// SystemPermissionsSet recurs in SystemObjectsClass.
/// </summary>
public class SystemRolesClass {
	public const string ClassName = "SystemRolesEntity";
	public const string Name = "Name";
	public const string SystemUsersInRolesSet = "SystemUsersInRolesSet";
	public const string SystemPermissionsSet = "SystemPermissionsSet";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
}
