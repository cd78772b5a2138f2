/// <summary>
/// String constants for ClientSessionsEntity, each value except ClassName equal to its identifier,
/// including SessionStart and SessionEnd.
/// </summary>
public class ClientSessionsClass {
	public const string ClassName = "ClientSessionsEntity";
	public const string User = "User";
	public const string SessionStart = "SessionStart";
	public const string SessionEnd = "SessionEnd";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
}
