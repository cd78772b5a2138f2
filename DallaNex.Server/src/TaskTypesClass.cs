/// <summary>
/// String constants for TaskTypesEntity. TaskTypesTasksFK1 follows the same pattern as
/// ActionRecurrencesTasksFK1 and WorkingDaysTasksFK1.
/// </summary>
public class TaskTypesClass {
	public const string ClassName = "TaskTypesEntity";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
	public const string TaskTypesTasksFK1 = "TaskTypesTasksFK1";
	public const string Name = "Name";
	public const string ArgbColour = "ArgbColour";
	public const string IsSystem = "IsSystem";
}
