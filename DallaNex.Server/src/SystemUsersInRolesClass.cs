/// <summary>
/// String constants for SystemUsersInRolesEntity: SystemUser and SystemRole plus Id, Version and
/// ComparingGuid.
/// </summary>
public class SystemUsersInRolesClass {
	public const string ClassName = "SystemUsersInRolesEntity";
	public const string SystemUser = "SystemUser";
	public const string SystemRole = "SystemRole";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
}
