/*
 * Gathers the application's enumerations in one class, along with two tables that map a language
 * to its culture code and two NHibernate types that store recurrence enums. Many enums hold the
 * choices for entries of UserSettingsKeys and share their names. The others classify tasks, task
 * actions, recurrence patterns, move or copy actions and report periods.
 */
using System;
using System.Collections.Generic;
using NHibernate.Type;
using NHibernate.Param;


namespace DallaNex.Server.Data.Enumerations
{
	public class DitEnums
	{
        /// <summary>
        /// LanguagesEnumMap and LanguagesMap hold the same two codes, one keyed by the enum and one
        /// by its integer value. They agree only because English is 0 and Slovenian is 1, so a new
        /// language has to be added to the enum and to both maps with matching numbers.
        /// </summary>
        public static Dictionary<Languages, string> LanguagesEnumMap = new Dictionary<Languages, string>()
        {
            {Languages.English,"en"},
            {Languages.Slovenian,"sl"}
        };

        public static Dictionary<int, string> LanguagesMap = new Dictionary<int, string>()
        {
            {0,"en"},
            {1,"sl"}
        };        

        public enum Languages
        {
            English = 0,
            Slovenian = 1
        }

		/// <summary>
		/// Today is the action the archive import uses when it re-creates a task on its working
		/// day.
		/// </summary>
		public enum TaskTypeAction
		{
			Urgent = 0,
			Today = 1,
			Tomorrow = 2,
			Break = 3
		}

		public enum TaskTypes
		{
			/// <summary>
			/// Numbering starts at 1, so default(TaskTypes), which is 0, is not a named member.
			/// </summary>
			CommonTask = 1,
			Recurrence = 2,
			CurrentInitiative = 3,
            Dismissed = 4,
			Break = 5
		}

		public enum RecurrenceTypes
		{
			None = 0,
			Daily = 1,
			Weekly = 2,
			Monthly = 3,
			Yearly = 4
		}

		public enum RecurrenceRanges
		{
			OccurrenceCount = 0,
			EndByDate = 1,
			NoEndDate = 2
		}

		public enum MoveOrCopyAction
		{
			Move = 0,
			Copy = 1,
			MoveFromBacklog = 2,
			CopyFromBacklog = 3
		}

		/// <summary>
		/// Members without explicit values are numbered from 0 in declaration order, so inserting a
		/// member in the middle shifts the numbers of every member after it. This matters wherever
		/// such a number is stored or compared.
		/// </summary>
		public enum GlobalAppearanceOptions
		{
			Black,
			Blue,
			Caramel,
			Green,
			iMaginary,
			Lilian,
			Pink,
			Silver,
			Style,
			Valentine
		}

		public enum NewItemRowPositionOptions
		{
			Top = 0,
			Bottom = 1
		}

		public enum StrictClosedListOptions
		{
			StrictlyClosed,
			ChangesAllowed
		}

		public enum DeleteDeletedRecurrencePatternsTasksInTheFutureOptions
		{
			DeleteRelatedTasksInTheFuture,
			LeaveAllGeneratedTask
		}

        public enum ImportFromOutlookBehaviourOptions
        {
            AlwaysImportToClosedList,
            ImportToUrgentListWhenClosedListIsClosed,
            AlwaysImportToUrgentList
        }

        public enum MinimizeAppToSystemTrayOptions
        {
            NoMinimizeToTaskbar,
            YesMinimizeToSystemTray
        }

        /// <summary>
        /// Explicit values keep A4 at 0 and Letter at 1 even if members are added or reordered.
        /// </summary>
        public enum PrinterPaperKind
        {
           A4 = 0,
           Letter = 1
        }

        public enum AlwaysImportOutlookTasksAtStartup
        {
            Yes,
            No
        }

        /// <summary>
        /// The numbers are explicit, so each level keeps its value regardless of declaration order.
        /// </summary>
        public enum SynchronizationLevels
        {
            ImportNewTasksOnly = 0,  //Import only new Outlook appointments (ignoring existing ones).
            ImportNewTasksAndReplaceExisting = 1, //Import new tasks and replace local tasks with Outlook ones.
            FullSynchronizationWithAddUpdateDelete = 2  //Full synchronization (add, update and delete local tasks only, without backlog and rocurrence)
        }

        public enum SynchronizationScopes
        {
            NextWeek,
            NextMonth,
            Next3Months
        }

        public enum Period
        {
            Days,
            Months,
            Years
        }

        /// <summary>
        /// The keys carry no explicit values, so their numbers depend on position, and new keys
        /// belong at the end if the number matters anywhere.
        /// </summary>
        public enum UserSettingsKeys
        {
            GlobalAppearance,
            CommonTaskAgrbColour,
            RecurrenceAgrbColour,
            CurrentInitiativeAgrbColour,
            TaskDurationWarningLimit,
            StrictClosedList,
            FirstRunFinished,
            WorkingDayDefaultAvailableMinutes,
            TaskDefaultDurationTimeInMinutes,
            GridNewItemRowPosition,
            DeleteDeletedRecurrencePatternsTasksInTheFuture,
            SerialNumber,
            ImportFromOutlookBehaviour,
            MinimizeAppToSystemTray,
            PaperKind,
            AlwaysImportOutlookTasksAtStartup,
            SynchronizationLevel,
            SynchronizationScope,
            TaskFont,
            ImportedTaskTypeArgbColour,
            Language,
            ActionForUncompletedTasks,
            ShowClosedListOptionMessageBox,
            PromptBeforeExecutingArchive,
            NumberOfDaysAfterExecutingArchive,
            ArchiveTasksOlderThanPeriod,
            MoveOldTasksToArhiveLocation,
            PermanentlyDeleteOldTasks,
            SpellCheckEnabled,
            ChartColorTheme,
            DefaultBreakDuration,
            WorkCompletion,
            DismissedTaskAgrbColour,
            EmailAddress,
            AndroidPinCode,
            BreakTaskAgrbColour
        }

        public enum WorkCompletion
        {
            Time,
            Tasks
        }

        public enum CanDoOptions
        {
            Allow,
            Forbidden
        }

        public enum TaskGroups
        {
            NoGroup
        }

        public enum ActionForUncompletedTasks
        {
            DoNothing,
            CopyToBacklog,
            OpenDismissalFormOnStartup
        }

        public enum TimePeriodTypes
        {
            Weekly,
            Monthly,
            Annual
        }
    }


	/// <summary>
	/// Lets NHibernate store RecurrenceTypes as the member's name in a string column of length 20
	/// instead of as its number. Renaming a member therefore breaks rows that are already saved,
	/// while reordering the members does not.
	/// </summary>
	[Serializable]
	public class RecurrenceTypesEnumType : EnumStringType
	{
		public RecurrenceTypesEnumType()
			: base(typeof(DitEnums.RecurrenceTypes), 20)
		{
		}
	}

	/// <summary>
	/// Same mapping for RecurrenceRanges; its longest name, OccurrenceCount, has 15 characters and
	/// fits within the 20 allowed.
	/// </summary>
	[Serializable]
	public class RecurrenceRangesEnumType : EnumStringType
	{
		public RecurrenceRangesEnumType()
			: base(typeof(DitEnums.RecurrenceRanges), 20)
		{
		}
	}
}
