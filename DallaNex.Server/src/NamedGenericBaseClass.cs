/// <summary>
/// String constants for NamedGenericBaseEntity: Name plus Id, Version and ComparingGuid.
/// </summary>
public class NamedGenericBaseClass {
	public const string ClassName = "NamedGenericBaseEntity";
	public const string Name = "Name";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
}
