/// <summary>
/// String constants for SystemPermissionsEntity. SystemRole also appears in
/// SystemUsersInRolesClass, and SystemObject appears in the lock classes.
/// </summary>
public class SystemPermissionsClass {
	public const string ClassName = "SystemPermissionsEntity";
	public const string SystemRole = "SystemRole";
	public const string SystemObject = "SystemObject";
	public const string OperationType = "OperationType";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
}
