/*
 * Saves and restores the working-day form's layout as XML files: one per task grid, plus the dock
 * manager, the side bar and the window itself. Two folders are used: the user's design folder and
 * a default design folder. Window state passes through WorkingDayLayout and the form's
 * RestoreLayoutFromWorkingDayXml. Control layouts are restored in a separate call from the window.
 * Default saves write only files that do not exist yet.
 */
using System;
using System.IO;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DallaNex.Client.Common;
using DallaNex.Client.Common.Extensions;
using DallaNex.Client.Controls.Forms;
using log4net;

namespace DallaNex.Client.Controls.Layouts
{
	public class WorkingDayFormLayoutManager : IWorkingDayFormLayoutManager
	{
		/// <summary>
		/// The same file names are used in both folders, so a default file can stand in for the
		/// user's file of the same name.
		/// </summary>
		private const string CDockManagerFileName = "DockManager.xml";
		private const string CTodayTasksFileName = "TodayTasks.xml";
		private const string CUnplannedTasksFileName = "UnplannedTasks.xml";
		private const string CBacklogTasksFileName = "BacklogTasks.xml";
		private const string CTomorrowTasksFileName = "TomorrowTasks.xml";
		private const string CWorkingDayFileName = "WorkingDay.xml";
		private const string CSideBarLayoutControlFileName = "SideBarLayoutControl.xml";
		private readonly WorkingDayForm _ParentView;
		private readonly GridView _TodayTasksGridView;
		private readonly GridView _UnplannedTasksGridView;
		private readonly GridView _BacklogTasksGridView;
		private readonly GridView _TomorrowTasksGridView;
		private readonly DockManager _DockManager;
		private readonly LayoutControl _SideBarLayoutControl;
		private static readonly ILog _Log = LogManager.GetLogger(typeof(WorkingDayFormLayoutManager));

		/// <summary>
		/// The form's controls are read once here, so later calls act on these instances.
		/// </summary>
		public WorkingDayFormLayoutManager(WorkingDayForm parentView)
		{
			_ParentView = parentView;
			_TodayTasksGridView = _ParentView.TodayTasksGridView;
			_UnplannedTasksGridView = _ParentView.UnplannedTasksGridView;
			_BacklogTasksGridView = _ParentView.BacklogTasksGridView;
			_TomorrowTasksGridView = _ParentView.TomorrowTasksGridView;
			_DockManager = _ParentView.DockManager;
			_SideBarLayoutControl = _ParentView.SideBarLayoutControl;
		}

		/// <summary>
		/// Only WorkingDay.xml is applied here; grid, dock and side bar layouts need
		/// RestoreControlsLayoutFromXml.
		/// </summary>
		public void RestoreMainWindowLayoutFromXml()
		{
			var ditXmlDesignFolder = DitStaticInfo.GetDitXmlDesignFolder();
			RestoreLayoutFromWorkingDayXml(string.Format("{0}\\{1}", ditXmlDesignFolder, CWorkingDayFileName));
		}

		public void RestoreControlsLayoutFromXml()
		{
			var ditXmlDesignFolder = DitStaticInfo.GetDitXmlDesignFolder();
			// Each grid restore logs its own failure, so one missing or bad file does not stop the
			// later restores.
			_TodayTasksGridView.TryToRestoreLayoutFromXml(string.Format("{0}\\{1}", ditXmlDesignFolder, CTodayTasksFileName));
			_UnplannedTasksGridView.TryToRestoreLayoutFromXml(string.Format("{0}\\{1}", ditXmlDesignFolder, CUnplannedTasksFileName));
			_BacklogTasksGridView.TryToRestoreLayoutFromXml(string.Format("{0}\\{1}", ditXmlDesignFolder, CBacklogTasksFileName));
			_TomorrowTasksGridView.TryToRestoreLayoutFromXml(string.Format("{0}\\{1}", ditXmlDesignFolder, CTomorrowTasksFileName));
			_DockManager.TryToRestoreLayoutFromXml(string.Format("{0}\\{1}", ditXmlDesignFolder, CDockManagerFileName));
			_SideBarLayoutControl.TryToRestoreLayoutFromXml(string.Format("{0}\\{1}", ditXmlDesignFolder, CSideBarLayoutControlFileName));
		}

		/// <summary>
		/// Only the window and dock layouts come from the default folder. For a default folder D,
		/// it reads D\WorkingDay.xml then D\DockManager.xml, leaving grids and side bar as they
		/// are.
		/// </summary>
		public void RestoreDefaultLayoutFromXml()
		{
			var ditXmlDesignFolder = DitStaticInfo.GetDefaultDitXmlDesignFolder();
			RestoreLayoutFromWorkingDayXml(string.Format("{0}\\{1}", ditXmlDesignFolder, CWorkingDayFileName));
			_DockManager.TryToRestoreLayoutFromXml(string.Format("{0}\\{1}", ditXmlDesignFolder, CDockManagerFileName));
		}

		private void RestoreLayoutFromWorkingDayXml(string filePath)
		{
			// A null result means the file was missing or unreadable, and the form is then left
			// unchanged.
			var workingDayLayout = WorkingDayLayout.RestoreLayoutFromXml(filePath);
			if (workingDayLayout != null)
			{
				try
				{
					// Failures while the form applies the layout are logged, not thrown.
					_ParentView.RestoreLayoutFromWorkingDayXml(workingDayLayout);
				}
				catch(Exception ex)
				{
					_Log.Error(ex);
				}
			}
		}

		/// <summary>
		/// Overwrites every user file in turn: dock, four grids, window, side bar. An exception
		/// from one save propagates and skips the saves after it.
		/// </summary>
		public void SaveLayoutToXml()
		{
			var ditXmlDesignFolder = DitStaticInfo.GetDitXmlDesignFolder();
			_DockManager.SaveLayoutToXml(ditXmlDesignFolder + "\\" + CDockManagerFileName);
			_TodayTasksGridView.SaveLayoutToXml(ditXmlDesignFolder + "\\" + CTodayTasksFileName);
			_UnplannedTasksGridView.SaveLayoutToXml(ditXmlDesignFolder + "\\" + CUnplannedTasksFileName);
			_BacklogTasksGridView.SaveLayoutToXml(ditXmlDesignFolder + "\\" + CBacklogTasksFileName);
			_TomorrowTasksGridView.SaveLayoutToXml(ditXmlDesignFolder + "\\" + CTomorrowTasksFileName);
			// The window layout is built fresh from the form's current state.
			var workingDayLayout = _ParentView.CreateWorkingDayLayout();
			workingDayLayout.SaveLayoutToXml(ditXmlDesignFolder + "\\" + CWorkingDayFileName);
			_SideBarLayoutControl.SaveLayoutToXml(ditXmlDesignFolder + "\\" + CSideBarLayoutControlFileName);
		}

		/// <summary>
		/// Each default file is written only when absent, so the first call records the current
		/// layout as the default and later calls keep it. Grid layouts are never part of the
		/// default.
		/// </summary>
		public void SaveDefaultLayoutToXml()
		{
			var ditXmlDesignFolder = DitStaticInfo.GetDefaultDitXmlDesignFolder();
			var path = ditXmlDesignFolder + "\\" + CDockManagerFileName;
			if (File.Exists(path) == false)
			{
				_DockManager.SaveLayoutToXml(path);
			}
			var workingDayLayout = _ParentView.CreateWorkingDayLayout();
			path = ditXmlDesignFolder + "\\" + CWorkingDayFileName;
			if (File.Exists(path) == false)
			{
				workingDayLayout.SaveLayoutToXml(path);
			}
			path = ditXmlDesignFolder + "\\" + CSideBarLayoutControlFileName;
			if (File.Exists(path) == false)
			{
				_SideBarLayoutControl.SaveLayoutToXml(path);
			}
		}

		/// <summary>
		/// Reapplies the default side bar layout. The user's side bar file is rewritten only on the
		/// next SaveLayoutToXml.
		/// </summary>
		public void ResetSideBarLayoutBar()
		{
			var ditXmlDesignFolder = DitStaticInfo.GetDefaultDitXmlDesignFolder();
			_SideBarLayoutControl.TryToRestoreLayoutFromXml(ditXmlDesignFolder + "\\" + CSideBarLayoutControlFileName);
		}
	}
}
