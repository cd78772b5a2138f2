/// <summary>
/// String constants for WorkingDaysEntity, each value except ClassName equal to its identifier.
/// WorkingDate is the property TaskByRecurrenceCreator compares against the requested date and the
/// day after it when it looks for existing tasks.
/// </summary>
public class WorkingDaysClass {
	public const string ClassName = "WorkingDaysEntity";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
	public const string WorkingDaysTasksFK1 = "WorkingDaysTasksFK1";
	public const string WorkingDate = "WorkingDate";
	public const string AvailableMinutes = "AvailableMinutes";
	public const string RealisationMinutes = "RealisationMinutes";
	public const string IsCompleted = "IsCompleted";
	public const string IsListClosed = "IsListClosed";
	public const string BacklogTasksCount = "BacklogTasksCount";
}
