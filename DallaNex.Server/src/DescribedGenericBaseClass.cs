/// <summary>
/// String constants for DescribedGenericBaseEntity: Description plus the Id, Version and
/// ComparingGuid found in every such class.
/// </summary>
public class DescribedGenericBaseClass {
	public const string ClassName = "DescribedGenericBaseEntity";
	public const string Description = "Description";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
}
