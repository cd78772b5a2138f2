/// <summary>
/// String constants for SystemObjectsEntity, with every value except ClassName equal to its
/// identifier. The three *Set names begin with the names of SystemPermissionsClass,
/// SystemObjectLockHistoryClass and SystemObjectLocksClass.
/// </summary>
public class SystemObjectsClass {
	public const string ClassName = "SystemObjectsEntity";
	public const string Name = "Name";
	public const string Description = "Description";
	public const string LockType = "LockType";
	public const string SystemObjectType = "SystemObjectType";
	public const string SystemPermissionsSet = "SystemPermissionsSet";
	public const string SystemObjectLockHistorySet = "SystemObjectLockHistorySet";
	public const string SystemObjectLocksSet = "SystemObjectLocksSet";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
}
