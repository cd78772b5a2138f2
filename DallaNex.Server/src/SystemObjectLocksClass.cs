/// <summary>
/// String constants for SystemObjectLocksEntity, each value except ClassName equal to its
/// identifier. Every name here also appears in SystemObjectLockHistoryClass.
/// </summary>
public class SystemObjectLocksClass {
	public const string ClassName = "SystemObjectLocksEntity";
	public const string IdObjectInstance = "IdObjectInstance";
	public const string LockBegin = "LockBegin";
	public const string SystemUser = "SystemUser";
	public const string SystemObject = "SystemObject";
	public const string ClientSession = "ClientSession";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
}
