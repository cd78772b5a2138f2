/// <summary>
/// String constants for TasksEntity, each value except ClassName equal to its identifier.
/// WorkingDay, TaskType, ActionRecurrence, Description, DurationMinutes, IsCompleted and
/// IsInsideClosedList have the same text as the RootPropertyName values on TasksDTO.
/// TaskByRecurrenceCreator also joins on the WorkingDay and ActionRecurrence names.
/// </summary>
public class TasksClass {
	public const string ClassName = "TasksEntity";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
	public const string TaskPriority = "TaskPriority";
	public const string TaskGroup = "TaskGroup";
	public const string ExternalEntryId = "ExternalEntryId";
	public const string WorkingDay = "WorkingDay";
	public const string TaskType = "TaskType";
	public const string ActionRecurrence = "ActionRecurrence";
	public const string Description = "Description";
	public const string DurationMinutes = "DurationMinutes";
	public const string IsCompleted = "IsCompleted";
	public const string IsInsideClosedList = "IsInsideClosedList";
	public const string SortOrder = "SortOrder";
}
