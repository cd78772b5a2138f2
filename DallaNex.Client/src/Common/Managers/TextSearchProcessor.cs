/*
 * Keeps the results of the latest text search and a cursor into them, so the working-day form can
 * step forward and back through matching tasks. FindFirst runs the search through the shared
 * remote, hands the full list to the parent form's results grid and passes the first match to
 * MarkTask. FindNext and FindPrevious only move the cursor and mark the task under it, so
 * FindFirst must run first for the cursor to refer to current results.
 */
namespace DallaNex.Client.Common.Managers
{
  using System.Collections.Generic;

  using DallaNex.Client.Controls.Forms;
  using DallaNex.Server.Data.DallaNex.DTO;

  using log4net;

  public class TextSearchProcessor : ITextSearchProcessor
  {
    #region Constants and Fields

    private static readonly ILog Log = LogManager.GetLogger(typeof(TextSearchProcessor));

    private readonly WorkingDayForm _ParentWindow;

    /// <summary>
    /// Index of the current result. It starts at 0, and each FindFirst resets it to 0.
    /// </summary>
    private int _LastTaskIndex;

    /// <summary>
    /// Starts as an empty list, so FindNext and FindPrevious find nothing to mark before a search.
    /// FindFirst replaces it with the remote's result.
    /// </summary>
    private IList<TaskSearchResultData> _TasksFound = new List<TaskSearchResultData>();

    #endregion

    #region Constructors and Destructors

    public TextSearchProcessor(WorkingDayForm parentWindow)
    {
      _ParentWindow = parentWindow;
    }

    #endregion

    #region ITextSearchProcessor Members

    /// <summary>
    /// Searches the tasks that contain the search text in their description
    ///   and shows them in the search results grid
    /// </summary>
    [AopInterceptors.HandleError]
    public void FindFirst(string text)
    {
      // Null or empty text leaves the previous results and cursor untouched.
      if (string.IsNullOrEmpty(text))
      {
        return;
      }

      _LastTaskIndex = 0;
      _TasksFound = DitRemote.GetInstance().TextSearch(text);

      // The grid receives the whole list even when it is empty. Only a non-empty list gets its
      // first task marked.
      _ParentWindow.SetSearchResultsGrid(_TasksFound);

      if (_TasksFound.Count > 0)
      {
        TaskSearchResultData task = _TasksFound[0];
        MarkTask(task);
      }
    }

    private void MarkTask(TaskSearchResultData task)
    {
      _ParentWindow.FocusSearchResult(_TasksFound.IndexOf(task));
    }

    /// <summary>
    /// Moves to the next task found
    /// </summary>
    public void FindNext(string text)
    {
      if (string.IsNullOrEmpty(text))
      {
        return;
      }

      // Proceed only if we have already found at least one task before,
      // also is theres more tasks after the last one we found.
      if (_LastTaskIndex >= 0 && _LastTaskIndex < _TasksFound.Count - 1)
      {
        // Adjust the last task index so it can point to 
        // the next task after the last one found.
        _LastTaskIndex++;

        // Check if we didn't reached the end of the list,
        // thus preventing an exception from being thrown.
        if (_LastTaskIndex <= _TasksFound.Count - 1)
        {
          TaskSearchResultData task = _TasksFound[_LastTaskIndex];
          MarkTask(task);
        }
      }
    }

    /// <summary>
    /// Moves to the previous task found
    /// </summary>
    public void FindPrevious(string text)
    {
      if (string.IsNullOrEmpty(text))
      {
        return;
      }

      // Proceed only if we have already found at least one task before,
      // also is theres more tasks before the last one we found.
      if (_LastTaskIndex > 0)
      {
        // Adjust the last task index so it can point to 
        // the previous task before the last one found.
        _LastTaskIndex--;

        // Check if we didn't reached the beggining of the list,
        // thus preventing an exception from being thrown.
        if (_LastTaskIndex <= _TasksFound.Count - 1)
        {
          TaskSearchResultData task = _TasksFound[_LastTaskIndex];
          MarkTask(task);
        }
      }
    }

    #endregion
  }
}
