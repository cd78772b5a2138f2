/// <summary>
/// String constants whose ClassName is "EnumObject", without the Entity suffix the other classes
/// use.
/// </summary>
public class EnumObjectClass {
	public const string ClassName = "EnumObject";
	public const string Name = "Name";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
}
