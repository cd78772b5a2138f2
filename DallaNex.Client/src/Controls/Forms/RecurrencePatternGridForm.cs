/*
 * Shows recurring task patterns in a grid and turns ribbon clicks, the Delete key and grid
 * double-clicks into events for listeners. A RecurrencePatternPresenter is created during
 * construction with this form as its view. Adding and editing open ActionRecurrenceForm as a modal
 * dialog, and its confirmations are passed on through the AddRecurrenceRaiseConfirm,
 * EditRecurrenceRaiseConfirm and OnTodayRemoveRecurrence events. The scheduler control, both
 * storages and the parent view are set only by the four-argument constructor, and they are set
 * before the presenter is built. With the parameterless constructor all four stay null.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DallaNex.Client.Common;
using DallaNex.Client.Common.Extensions;
using DallaNex.Client.Presenters;
using DallaNex.Client.Properties;
using DallaNex.Server.Common;
using DallaNex.Server.Data.DallaNex.DTO;
using NConstruct.Client.Common;
using NConstruct.Client.Common.Core.Controls;
using NConstruct.Client.Common.Core.ValueObjects;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Client.Controls.Dx.Common.Printing;
using NConstruct.Client.Controls.Dx.Core.Controls;
using NConstruct.Client.Controls.Dx.Core.Forms;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Common.Core.ValueObjects;
using NConstruct.Server.Data.Core.DTO;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.UI;

namespace DallaNex.Client.Controls.Forms
{
    public partial class RecurrencePatternGridForm : RibbonForm, IRecurrencePatternGridForm, ISelectableTable, IReadOnlyTable
    {
        #region Fields

        #region Event
        /// <summary>
        /// Raised through OnEditRecurrenceRaiseConfirm when the edit dialog confirms, and carries
        /// the dialog's recurrence info, description and duration.
        /// </summary>
        public event ActionRecurrenceForm.RaiseConfirm EditRecurrenceRaiseConfirm;
        public event ActionRecurrenceForm.RaiseConfirm AddRecurrenceRaiseConfirm;
        /// <summary>
        /// Raised by both the Delete ribbon button and the Delete key, so listeners get the same
        /// event from either source.
        /// </summary>
        public event EventHandler RaiseDelete;
        public event EventHandler RaiseEdit;
        public event EventHandler OnTableDoubleClick;
        /// <summary>
        /// Raised when the edit dialog asks to remove a recurrence; its boolean says whether tasks
        /// in the future are deleted as well.
        /// </summary>
        public event ActionRecurrenceForm.RaiseRemoveRecurrenceDelegate OnTodayRemoveRecurrence;
        #endregion Event

        private RecurrencePatternPresenter _Presenter;
        /// <summary>
        /// These four readonly fields are assigned only in the four-argument constructor and are
        /// null with the parameterless one.
        /// </summary>
        private readonly SchedulerControl _SchedulerControl;
        private readonly SchedulerStorage _DitSchedulerStorage;
        private readonly SchedulerStorage _OutlookSchedulerStorage;
        private readonly WorkingDayForm _ParentView;

        /// <summary>
        /// The resource set is looked up by this class's name and backs both Localize() and
        /// LocalizeFromForm.
        /// </summary>
        private readonly ResourceManager _ResourceManager = LocalizationManager.InitResourceManager(typeof(RecurrencePatternGridForm).Name);
        #endregion Fields

        #region CONSTRUCTORS
        public RecurrencePatternGridForm()
        {
            InitializeComponent();
            Localize();
            InitPresenter();
            Init();
        }

        public RecurrencePatternGridForm(SchedulerControl schedulerControl, SchedulerStorage ditSchedulerStorage, SchedulerStorage outlookSchedulerStorage, WorkingDayForm parentView)
        {
            // The fields are assigned before InitPresenter because the presenter is constructed
            // with _ParentView. Assigning them later would hand it null.
            _SchedulerControl = schedulerControl;
            _DitSchedulerStorage = ditSchedulerStorage;
            _OutlookSchedulerStorage = outlookSchedulerStorage;
            _ParentView = parentView;
            InitializeComponent();
            Localize();
            InitPresenter();
            Init();

            // This is set after Init, so the columns stretch to the grid width once the best-fit
            // pass has run.
            _RepetitiveTasksGrid.GridView.OptionsView.ColumnAutoWidth = true;
            // KeyPreview lets OnFormKeyDown see key presses before the focused grid does.
            KeyPreview = true;
            KeyDown += OnFormKeyDown;
        }
        #endregion CONSTRUCTORS

        #region Private methods
        /// <summary>
        /// Resource strings overwrite the captions set by the designer, and the window title comes
        /// from the "Text" key.
        /// </summary>
        private void Localize()
        {
            Text = LocalizeFromForm("Text");
            _ResourceManager.ApplyLocalizationTo(_EditButton);
            _ResourceManager.ApplyLocalizationTo(_DeleteButton);
            _ResourceManager.ApplyLocalizationTo(_PreviewButton);
            _ResourceManager.ApplyLocalizationTo(_CloseFormButton);
            _ResourceManager.ApplyLocalizationTo(_ExportButton);
            _ResourceManager.ApplyLocalizationTo(_ActionsRibbonPage);
            _ResourceManager.ApplyLocalizationTo(_FilePageGroup);
            _ResourceManager.ApplyLocalizationTo(_RecordsPageGroup);
            _ResourceManager.ApplyLocalizationTo(_AddTaskBarButtonItem);
        }

        /// <summary>
        /// Reads from this form's own resource set, while Localize(string) reads the shared common
        /// texts.
        /// </summary>
        protected string LocalizeFromForm(string key)
        {
            return _ResourceManager.GetString(key);
        }

        protected string Localize(string key)
        {
            return LocalizationManager.GetCommonLocalizedText(key);
        }

        private void OnFormKeyDown(object sender, KeyEventArgs e)
        {
            // Only the Delete key is handled, and all other keys pass through unchanged.
            if (e.KeyCode == Keys.Delete)
                ExceptionEventHandler.Run(RaiseDelete, sender, e);
        }

        private void Init()
        {
            // A double-click on the grid is forwarded as OnTableDoubleClick.
            _RepetitiveTasksGrid.RaiseNcGridControlDoubleClick += RaiseDoubleClick;

            // If best-fitting the columns fails, the exception is only written to the console, and
            // the form still opens.
            try
            {
                _RepetitiveTasksGrid.BestFitColumns();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        private void InitPresenter()
        {
            try
            {
                InitPresenter(this, typeof(ActionRecurrencesDTO));
            }
            catch (NConstruct.Server.Data.SystemData.Exceptions.PermissionException exception)
            {
                // The message is the localized text keyed by the exception's type name followed by
                // the exception message. After the box is shown, construction continues with Init.
                string mesageText = LocalizationManager.GetLocalizedText(exception.GetType().Name) + exception.Message;
                ANcFactory.Instance().CreateInfoMessageBox(mesageText);
            }
        }

        protected void InitPresenter(Control parent, Type dtoDataType)
        {
            // The presenter receives the parent view, this form as its view, and the DTO type,
            // which here is ActionRecurrencesDTO.
            _Presenter = new RecurrencePatternPresenter(_ParentView, this, dtoDataType);
            _Presenter.Initialize();
        }

        private void RaiseDoubleClick(object sender, EventArgs e)
        {
            ExceptionEventHandler.Run(OnTableDoubleClick, sender, e);
        }

        private void OnDeleteButtonClick(object sender, ItemClickEventArgs e)
        {
            ExceptionEventHandler.Run(RaiseDelete, sender, e);
        }

        private void OnEditButtonClick(object sender, ItemClickEventArgs e)
        {
            ExceptionEventHandler.Run(RaiseEdit, sender, e);
        }
        #endregion Private methods

        #region Interface Implementation

        #region IRecurrencePatternGridForm

        public void InitGrid(Type dtoType, System.Collections.IList dataSourceList)
        {
            _RepetitiveTasksGrid.InitGrid(dtoType, dataSourceList);
        }

        /// <summary>
        /// The getter always returns null and the setter discards the value.
        /// </summary>
        public string Title
        {
            get { return null;  }
            set { }
        }

        public virtual void ShowEditForm(Appointment recurrencePattern)
        {
            // Removal requests from the edit dialog are routed to OnRemoveRecurrence, which raises
            // OnTodayRemoveRecurrence.
            OpenEditActionRecurrenceForm(recurrencePattern, OnRemoveRecurrence);
        }

        private void OnPreviewButtonClick(object sender, ItemClickEventArgs e)
        {
            PrintHelper.ShowPreview(_RepetitiveTasksGrid.GridControl);
        }

        public void OpenEditActionRecurrenceForm(Appointment recurrencePattern, ActionRecurrenceForm.RaiseRemoveRecurrenceDelegate raiseConfirmMethod)
        {
            // A new dialog is built for each call, using today's date and the system's first day
            // of the week. ShowDialog blocks until it closes, so the confirm and remove handlers
            // fire while this call is still on the stack.
            AppointmentFormController appointmentFormController = new AppointmentFormController(_SchedulerControl, recurrencePattern);
            DateTime   date = DateTime.Today;
            var form = new ActionRecurrenceForm(recurrencePattern, FirstDayOfWeek.System, appointmentFormController, date);
            form.OnRaiseConfirm += OnEditRecurrenceRaiseConfirm;
            form.RaiseRemoveRecurrence += raiseConfirmMethod;

            form.ShowDialog();
            form.Dispose();
        }

        private void OnEditRecurrenceRaiseConfirm(RecurrenceInfo recurrenceInfo, string description, int duration)
        {
            // The dialog's confirmation is re-raised as EditRecurrenceRaiseConfirm through
            // RunWithSplash, with its arguments unchanged.
            DitExceptionEventHandler.RunWithSplash(EditRecurrenceRaiseConfirm, recurrenceInfo, description, duration);
        }

        public object GetSelectedObjectId(Type entityType)
        {
            // Returns the id of the grid's selected row; the designer turns multi-select off, so
            // there is at most one.
            return _RepetitiveTasksGrid.GetSelectedObjectId();
        }

        public SchedulerStorage DitSchedulerStorage
        {
            get { return _DitSchedulerStorage; }
        }

        public SchedulerStorage OutlookSchedulerStorage
        {
            get { return _OutlookSchedulerStorage; }
        }

        public void LoadDataAfterAddRecurrence()
        {
            _ParentView.LoadDataAfterAddRecurrence();
        }

        public void OnRemoveRecurrence(RecurrenceInfo recurrenceInfo, string description, bool deleteTasksInTheFuture)
        {
            DitExceptionEventHandler.RunWithSplash(OnTodayRemoveRecurrence, recurrenceInfo, description, deleteTasksInTheFuture);
        }

        public void ShowYesNoMessageBox(object sender, AnswerArg e)
        {
            var  questionKey = e.QuestionKey;
            string question = e.Question;
            // A non-empty QuestionKey wins: the text is then looked up through
            // LocalizationManager. Otherwise e.Question is shown as given.
            if (!String.IsNullOrEmpty(questionKey))
            {
                question = LocalizationManager.GetLocalizedText(e.QuestionKey);
            }

            // The answer is true only when the user picks Yes.
            bool answer = MessageBox.Show(question, "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes);

            e.Answer = answer;
        }

        public virtual void RemoveDataGridViewRow()
        {
            _RepetitiveTasksGrid.RemoveDataGridViewRow();
        }

        private void OnCloseFormButtonClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        private void OnExportButtonClick(object sender, ItemClickEventArgs e)
        {
            // The export dialog works on the grid's view and is titled with the localized
            // "RepetitiveTasks" text.
            var form = new GridViewExportForm(_RepetitiveTasksGrid.GridView, LocalizationManager.GetLocalizedText("RepetitiveTasks"));
            form.ShowDialog();
            form.Dispose();
        }

        public void UpdateDataRow(ActionRecurrencesDTO data)
        {
            _RepetitiveTasksGrid.UpdateDataRow(data);
        }

        public void SelectRow()
        {
            _RepetitiveTasksGrid.SelectRow();
        }

        public void AddDataRow(ActionRecurrencesDTO data)
        {
            _RepetitiveTasksGrid.AddDataRow(data);
        }

        public void MakeRowVisible(ActionRecurrencesDTO data)
        {
            _RepetitiveTasksGrid.MakeRowVisible(data);
        }

        private void OnAddRecurrenceRaiseConfirm(RecurrenceInfo recurrenceInfo, string description, int duration)
        {
            // Same relay as the edit case, but raises AddRecurrenceRaiseConfirm for a newly
            // created pattern.
            DitExceptionEventHandler.RunWithSplash(AddRecurrenceRaiseConfirm, recurrenceInfo, description, duration);
        }

        private void OnAddClick(object sender, ItemClickEventArgs e)
        {
            // Add runs inside ExceptionEventHandler.Run, so exceptions from building or showing
            // the dialog go through that handler.
            ExceptionEventHandler.Run(Add);
        }

        private void Add()        
        {
            // A new pattern appointment is created in the DIT storage with an empty description
            // and the option value 30.
            Appointment apt =
                AppointmentTransformer.GetInstance().CreateNewRecurrentPatternAppointment(
                    DitSchedulerStorage, "",
                    Option.Some<int>(30));
            AppointmentFormController appointmentFormController = new AppointmentFormController(_SchedulerControl, apt);

            DateTime date = DateTime.Today;
            // The start is today and the end is tomorrow, but Range is then set to NoEndDate, so
            // the pattern begins today with no end date.
            apt.RecurrenceInfo.Start = date;
            apt.RecurrenceInfo.End = date.AddDays(1);
            apt.RecurrenceInfo.Range = RecurrenceRange.NoEndDate;
            ActionRecurrenceForm form = new ActionRecurrenceForm(apt, FirstDayOfWeek.System,
                                                                 appointmentFormController,date);
            // Only the confirm handler is attached, because a pattern that has not been saved has
            // nothing to remove.
            form.OnRaiseConfirm += OnAddRecurrenceRaiseConfirm;
            form.ShowDialog();
            form.Dispose();
        }
        #endregion IRecurrencePatternGridForm

        #region ISelectableTable
        public object GetSelectedObjectId(Type entityType, System.Collections.IList dataSource)
        {
            // This ISelectableTable overload returns the same selected id as the single-argument
            // overload, whatever list is passed.
            return _RepetitiveTasksGrid.GetSelectedObjectId();
        }

        #endregion ISelectableTable

        #endregion Interface Implementation
    }
}
