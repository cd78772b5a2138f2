/// <summary>
/// String constants for EntityAuditsEntity. Beyond Id, Version and ComparingGuid, it lists audit
/// fields, with IdObjectInstance spelled as in the lock classes.
/// </summary>
public class EntityAuditsClass {
	public const string ClassName = "EntityAuditsEntity";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
	public const string AuditEventTime = "AuditEventTime";
	public const string IdObjectInstance = "IdObjectInstance";
	public const string AuditType = "AuditType";
	public const string SystemObjectName = "SystemObjectName";
	public const string Username = "Username";
	public const string Entity = "Entity";
}
