/*
 * Creates an issue in a Gemini tracker from a task summary's description. Both working
 * constructors end in Init, which reads the last saved project, assignee and component from an XML
 * file in the working folder, loads the projects into the lookup and that project's resources and
 * components into the two lists, then reselects the saved values. Picking another project reloads
 * both lists for it. Confirm builds an IssueEN from the current choices and sends it. Confirm and
 * cancel both write the current choices back to the same file before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CounterSoft.Gemini.Commons;
using CounterSoft.Gemini.Commons.Entity;
using CounterSoft.Gemini.WebServices;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DallaNex.Client.Common;
using DallaNex.Server.Data.DallaNex.DTO;
using NConstruct.Client.Common;

namespace DallaNex.Client.Controls.Gemini
{
    public partial class AddGeminiTaskSimpleForm : XtraForm
    {
        /// <summary>
        /// Joined to the working folder in both Init and SaveToXml, so the restore and the save use
        /// the same path.
        /// </summary>
        public const string AddGeminiTaskLatestSelectionFileName = "AddGeminiTaskLatestSelection.xml";
        readonly GeminiCredentials _Credentials;
        readonly ServiceManager _ServiceManager;
        readonly UserEN _User;
        readonly ITaskSummary _Data;
        /// <summary>
        /// Init treats null as no saved choice and falls back to the first project returned by the
        /// service.
        /// </summary>
        AddGeminiTaskLatestSelection _LatestSelection;

        /// <summary>
        /// Only builds the controls: no service manager or user is set and Init is not called, so
        /// the lookup and lists stay empty.
        /// </summary>
        public AddGeminiTaskSimpleForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens its own ServiceManager from the credentials and asks the server who the current
        /// user is; InitializeComponent must run before Init, which fills its controls. The project
        /// handler is attached after Init, so the selection Init makes does not trigger
        /// OnProjectEditValueChanged.
        /// </summary>
        public AddGeminiTaskSimpleForm(GeminiCredentials credentials, ITaskSummary data)
        {
            _Credentials = credentials;
            _Data = data;

            InitializeComponent();

            _ServiceManager = new ServiceManager(_Credentials.GeminiURL, _Credentials.UserName, _Credentials.Password, "", false);
            _User = _ServiceManager.UsersService.WhoAmI();

            Init();

            _ProjectComboBoxEdit.EditValueChanged += OnProjectEditValueChanged;
        }

        /// <summary>
        /// Reuses the caller's manager and user, so no WhoAmI call is made here.
        /// </summary>
        public AddGeminiTaskSimpleForm(ServiceManager serviceManager, UserEN user, ITaskSummary data)
        {
            InitializeComponent();

            _ServiceManager = serviceManager;
            _User = user;
            _Data = data;

            Init();

            _ProjectComboBoxEdit.EditValueChanged += OnProjectEditValueChanged;
        }

        void Init()
        {
            var folder = DitStaticInfo.GetDitWorkingFolder();
            var longTimeTrackingXmlFile = folder + @"\" + AddGeminiTaskLatestSelectionFileName;
            _LatestSelection = AddGeminiTaskLatestSelection.RestoreFromXml(longTimeTrackingXmlFile);

            var projectEn = _ServiceManager.ProjectsService.GetProjects();

            var projectEnList = new List<ProjectEN>(projectEn.Length);
            projectEnList.AddRange(projectEn);

            _ProjectComboBoxEdit.DisplayMember = "ProjectName";
            _ProjectComboBoxEdit.ValueMember = "ProjectID";
            _ProjectComboBoxEdit.Properties.DataSource = projectEnList;
            _ProjectComboBoxEdit.SetNcLookUpEdit(projectEn[0], projectEnList);

            UserEN[] users;
            ComponentEN[] components;
            // The saved ProjectId decides both the selected project and which project's resources
            // and components are fetched.
            if (_LatestSelection != null)
            {
                _ProjectComboBoxEdit.SelectedValue = _LatestSelection.ProjectId;
                users = _ServiceManager.ProjectsService.GetProjectResources(_LatestSelection.ProjectId);
                components = _ServiceManager.ProjectsService.GetComponents(_LatestSelection.ProjectId);
            }
            else
            {
                _ProjectComboBoxEdit.SelectedValue = projectEn[0].ProjectID;
                users = _ServiceManager.ProjectsService.GetProjectResources(projectEn[0].ProjectID);
                components = _ServiceManager.ProjectsService.GetComponents(projectEn[0].ProjectID);
            }

            var userEnList = new List<UserEN>(users.Length);
            userEnList.AddRange(users);

            _AssignedToListBoxControl.DisplayMember = "Fullname";
            _AssignedToListBoxControl.ValueMember = "UserID";
            _AssignedToListBoxControl.DataSource = userEnList;

            var componentEnList = new List<ComponentEN>(components.Length);
            componentEnList.AddRange(components);

            _ComponentListBoxControl.DisplayMember = "ComponentName";
            _ComponentListBoxControl.ValueMember = "ComponentID";
            _ComponentListBoxControl.DataSource = componentEnList;

            // Assignee and component are reselected only after their DataSource is bound, because
            // SelectedValue is matched against the bound ValueMember ids.
            if (_LatestSelection != null)
            {
                _ComponentListBoxControl.SelectedValue = _LatestSelection.ComponentId;
                _AssignedToListBoxControl.SelectedValue = _LatestSelection.AssignedToId;
            }
        }

        void _ConfirmButton_Click(object sender, EventArgs e)
        {
            var issue = new IssueEN();

            issue.VisibilityMemberType = GeminiConstant.SecurityMemberType.SecurityRoles;
            // The unboxing cast throws if no project is selected.
            var projectId = (int)_ProjectComboBoxEdit.SelectedValue;
            issue.ProjectID = projectId;
            issue.IssueSummary = _Data.Description;
            // The task description fills both the summary and the long description.
            issue.IssueLongDesc = _Data.Description;

            var reportedById = _User.UserID;

            IssueTypeEN taskIssueType = null;
            var issueTypeEn = _ServiceManager.ProjectsService.GetTypes(projectId);
            // Keeps the last type whose Description is exactly "Task" (ordinal, case-sensitive).
            // With types Bug and Task the Task ID is used; with Bug and Feature the first type,
            // Bug, is used.
            foreach (var issueTypeEN in issueTypeEn)
            {
                if (issueTypeEN.Description.Equals("Task"))
                {
                    taskIssueType = issueTypeEN;
                }
            }

            issue.IssueType = taskIssueType == null ? issueTypeEn[0].ID : taskIssueType.ID;
            issue.ReportedBy = reportedById;
            // These codes are sent unchanged for every project and user choice.
            issue.IssuePriority = 1;
            issue.IssueResolution = 1;
            issue.IssueStatus = 2;
            issue.IssueSeverity = 1;
            issue.RiskLevel = 1;
            issue.Visibility = 1;

            // Components is attached only when a component is selected; otherwise the issue is
            // sent without one.
            var issueComponentEn = new IssueComponentEN[1];
            issueComponentEn[0] = new IssueComponentEN();
            var selectedComponentValue = _ComponentListBoxControl.SelectedValue;
            if (selectedComponentValue != null)
            {
                var componentId = (int)selectedComponentValue;
                issueComponentEn[0].ComponentID = componentId;
                issue.Components = issueComponentEn;
            }

            // The assignee is attached only when one is selected (a project without resources
            // lists none); otherwise the issue is sent without one.
            var issueResources = new List<IssueResourceEN>();
            var issueResource = new IssueResourceEN();
            // Read before the issue exists, so it carries the default value of a new IssueEN.
            issueResource.IssueID = issue.IssueID;
            var selectedUserValue = _AssignedToListBoxControl.SelectedValue;
            if (selectedUserValue != null)
            {
                var userId = (int)selectedUserValue;
                issueResource.UserID = userId;
                issueResources.Add(issueResource);
            }
            issue.IssueResources = issueResources.ToArray();

            // A failure from CreateIssue is reported and the dialog stays open; the selection is
            // saved and the dialog closes only once the issue was created.
            try
            {
                var issueEn = _ServiceManager.IssuesService.CreateIssue(issue);
                Console.WriteLine(issueEn.IssueKey);
            }
            catch (Exception ex)
            {
                ANcFactory.Instance().CreateSuperMessageBox(ex.Message, ex);
                return;
            }
            SaveToXml();
            Close();
        }

        /// <summary>
        /// Cancel also saves, so the choices are remembered even when no issue is created.
        /// </summary>
        void _CancelButton_Click(object sender, EventArgs e)
        {
            SaveToXml();
            Close();
        }

        /// <summary>
        /// Writes project, assignee and component ids; a missing assignee or component is stored
        /// as 0, while the project cast requires a selection.
        /// </summary>
        void SaveToXml()
        {
            var folder = DitStaticInfo.GetDitWorkingFolder();
            var longTimeTrackingXmlFile = folder + @"\" + AddGeminiTaskLatestSelectionFileName;
            var latestSelection = new AddGeminiTaskLatestSelection
            {
                ProjectId = (int)_ProjectComboBoxEdit.SelectedValue,
                AssignedToId = _AssignedToListBoxControl.SelectedValue == null ? 0 : (int)_AssignedToListBoxControl.SelectedValue,
                ComponentId = _ComponentListBoxControl.SelectedValue == null ? 0 : (int)_ComponentListBoxControl.SelectedValue
            };
            latestSelection.SaveToXml(longTimeTrackingXmlFile);
        }
        
        /// <summary>
        /// Fetches the new project's resources and components and rebinds both lists, replacing the
        /// items the user could previously pick from.
        /// </summary>
        void OnProjectEditValueChanged(object sender, EventArgs e)
        {
            var projectId = (int)_ProjectComboBoxEdit.SelectedValue;
            var users = _ServiceManager.ProjectsService.GetProjectResources(projectId);
            var userEnList = new List<UserEN>(users.Length);
            userEnList.AddRange(users);
            _AssignedToListBoxControl.DataSource = userEnList;

            var components = _ServiceManager.ProjectsService.GetComponents(projectId);
            var componentEnList = new List<ComponentEN>(components.Length);
            componentEnList.AddRange(components);
            _ComponentListBoxControl.DataSource = componentEnList;
        }
    }
}
