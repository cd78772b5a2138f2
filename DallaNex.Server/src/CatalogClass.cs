/// <summary>
/// String constants for CatalogEntity; apart from ClassName, every value is its identifier's own
/// text.
/// </summary>
public class CatalogClass {
	public const string ClassName = "CatalogEntity";
	public const string Code = "Code";
	public const string Description = "Description";
	public const string Name = "Name";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
}
