/// <summary>
/// String constants for EntityFiltersEntity, each value except ClassName equal to its identifier.
/// SystemObject and SystemUser share their text with constants in the lock and permission classes.
/// </summary>
public class EntityFiltersClass {
	public const string ClassName = "EntityFiltersEntity";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
	public const string SystemObject = "SystemObject";
	public const string Description = "Description";
	public const string FilterDefinition = "FilterDefinition";
	public const string IsShared = "IsShared";
	public const string Name = "Name";
	public const string SystemUser = "SystemUser";
}
