namespace DallaNex.Server.Services
{
    /// <summary>
    /// This file holds definitions of all service names and their actions.
    /// </summary>


    /// Services:
    /// TasksListsService,
    
    /// Actions:
    /// - ClosedList
    /// - UrgentList
    /// - TomorrowList
    /// - Backlog
    /// - CloseList
    /// - TextSearch
    /// - GetTasks
    public enum TasksListsServiceAction
    {
        /// <summary>
        /// Members are numbered by position, so inserting or reordering shifts the values of every
        /// later action.
        /// </summary>
        ClosedList,
        UrgentList,
        TomorrowList,
        Backlog,
        CloseList,
        TextSearch,
        GetTasks
    }

    /// Services:
    /// TimeAvailableService,
    
    /// Actions:
    /// - GetAvailableMinutes
    /// - SaveAvailableMinutes
    public enum TimeAvailableServiceAction
    {
        /// <summary>
        /// Reads or stores the available minutes for the time available service.
        /// </summary>
        GetAvailableMinutes,
        SaveAvailableMinutes

    }
    
    /// <summary>
    /// Services:
    /// UncompletedTasksService,
    
    /// Actions:
    /// - MoveUncompletedTasks
    /// - GetUncompletedTasks
    /// - MoveUncompletedTasksToBacklog
    /// - CopyUncompletedTasks
    /// - CopyUncompletedTasksToBacklog
    /// - MoveAllUncompletedTasksToBacklog
    /// - DismissUncompletedTasks
    /// </summary>
    public enum UncompletedTasksServiceAction
    {
        /// <summary>
        /// Actions of the uncompleted tasks service: move, copy or dismiss unfinished tasks, with
        /// backlog variants and one that moves all of them.
        /// </summary>
        MoveUncompletedTasks,
        GetUncompletedTasks,
        MoveUncompletedTasksToBacklog,
        CopyUncompletedTasks,
        CopyUncompletedTasksToBacklog,
        MoveAllUncompletedTasksToBacklog,
        DismissUncompletedTasks,
    }

    /// <summary>
    /// Services:
    /// ClosedListTasksService,
    
    /// Actions:
    /// - IsListClosed
    /// - LoadClosedListTasks
    /// - AreListsClosed
    /// </summary>
    public enum ClosedListTasksServiceAction
    {
        /// <summary>
        /// IsListClosed checks one list, AreListsClosed checks several, LoadClosedListTasks fetches
        /// their tasks.
        /// </summary>
        IsListClosed,
        LoadClosedListTasks,
        AreListsClosed
    }


    /// <summary>
    /// Services:
    /// TaskService,
    
    /// Actions:
    /// - Save
    /// - Update
    /// - Delete
    /// </summary>
    public enum TaskServiceAction
    {
        Save,
        Update,
        /// <summary>
        /// UpdateDescription and the members after Delete are not in the summary above.
        /// </summary>
        UpdateDescription,
        Delete,
        SaveTaskByAppointment,
        RemoveRecurrence,
        UpdateTaskWhenAddRecurrence,
        UpdateTaskAsCurrentInitiative,
        TasksInTheFutureWithRecurrenceExist,
        AddBacklogTask,
        SaveTaskByCheckingExistanceByDescription,
        UpdateOutlookTask,
        UpdateOutlookTaskWithExternalEntryId,
        DeleteTask,
        DeleteFutureTasksAndReturnTheirIds
    }

    /// <summary>
    /// Report service actions; Other serves as the catch-all member.
    /// </summary>
    public enum TasksReportServiceAction
    {
        LoadFinAndUnFinTaskResultData,
        Other
    }

    /// <summary>
    /// Services:
    /// OutlookTasksService,
    
    /// Actions:
    /// - DeleteTaskAndRecurrencePattern
    /// - CreateTaskOrRecPattern
    /// - CreateTaskOrRecPatternWithEntryId
    /// - ReplaceTaskOrRecurrentPattern
    /// </summary>
    public enum OutlookTasksServiceAction
    {
        /// <summary>
        /// Outlook task actions; the WithEntryId variant differs from the plain create action only
        /// by carrying an entry id.
        /// </summary>
        DeleteTaskAndRecurrencePattern,
        CreateTaskOrRecPattern,
        CreateTaskOrRecPatternWithEntryId,
        ReplaceTaskOrRecurrentPattern,
    }

    /// <summary>
    /// Services:
    /// GroupSummaryReportService,
    
    /// Actions:
    /// - GetGroups
    /// </summary>
    public enum GroupSummaryReportServiceAction
    {
        /// <summary>
        /// Only action of the group summary report service.
        /// </summary>
        GetGroups
    }

    /// <summary>
    /// Services:
    /// LoadAllService,
    
    /// Actions:
    /// - LoadAll
    /// - SaveTasksByAppointments
    /// - GenerateRecurrentTasks
    /// - LoadOutlookTasksToStorage
    /// - GetInitData
    /// </summary>
    public enum LoadAllServiceAction
    {
        /// <summary>
        /// Startup and bulk load actions, including generating recurrent tasks and loading Outlook
        /// tasks into storage.
        /// </summary>
        LoadAll,
        SaveTasksByAppointments,
        GenerateRecurrentTasks,
        LoadOutlookTasksToStorage,
        GetInitData
    }
}
