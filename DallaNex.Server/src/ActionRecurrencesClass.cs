/// <summary>
/// String constants for the entity name held in ClassName, ActionRecurrencesEntity. Every other
/// constant's value is the same text as its identifier, so renaming a constant changes only the
/// symbol, not the string. TaskByRecurrenceCreator writes its criteria with literal strings such as
/// "ActionRecurrence.Id", so that text and the Id value here have to stay in step by hand.
/// </summary>
public class ActionRecurrencesClass {
	public const string ClassName = "ActionRecurrencesEntity";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
	public const string IsArchived = "IsArchived";
	public const string ExternalRecurrenceId = "ExternalRecurrenceId";
	public const string ActionRecurrencesTasksFK1 = "ActionRecurrencesTasksFK1";
	public const string DeletedOccurrences = "DeletedOccurrences";
	public const string Name = "Name";
	public const string DayNumber = "DayNumber";
	public const string OccurrenceCount = "OccurrenceCount";
	public const string RecurrenceType = "RecurrenceType";
	public const string Periodicity = "Periodicity";
	public const string WeekDays = "WeekDays";
	public const string MonthNumber = "MonthNumber";
	public const string WeekOfMonth = "WeekOfMonth";
	public const string RecurrenceDateInterval = "RecurrenceDateInterval";
	public const string RecurrenceRange = "RecurrenceRange";
	public const string DurationMinutes = "DurationMinutes";
}
