/// <summary>
/// String constants for DeletedOccurrencesEntity; OccurrenceDate and ActionRecurrence are the same
/// text that TaskByRecurrenceCreator filters on.
/// </summary>
public class DeletedOccurrencesClass {
	public const string ClassName = "DeletedOccurrencesEntity";
	public const string OccurrenceDate = "OccurrenceDate";
	public const string ActionRecurrence = "ActionRecurrence";
	public const string Id = "Id";
	public const string Version = "Version";
	public const string ComparingGuid = "ComparingGuid";
}
