/// <summary>
/// String constants for SoftDeletableGenericBaseEntity; IsDeleted also appears in SystemUsersClass.
/// </summary>
public class SoftDeletableGenericBaseClass {
	public const string ClassName = "SoftDeletableGenericBaseEntity";
	public const string IsDeleted = "IsDeleted";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
}
