/// <summary>
/// String constants for NamedAndDescribedGenericBaseEntity, combining the Name and Description
/// constants of the named and described base classes.
/// </summary>
public class NamedAndDescribedGenericBaseClass {
	public const string ClassName = "NamedAndDescribedGenericBaseEntity";
	public const string Description = "Description";
	public const string Name = "Name";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
}
