// Stand-in for the CounterSoft Gemini client library (CounterSoft.Gemini.WebServices): the tracker
// is a server, so this stand-in keeps a small tracker in a local XML file instead. The url given to
// ServiceManager names the file: a file URL (file:///home/anna/tracker.xml), an absolute path, or
// a path relative to the program's folder; any other url cannot be reached. Every call checks the
// user name (any case) and password against the file's users and fails with GeminiRestException
// when they do not match. Written from the callers in this repository (Controls/Gemini); only the
// members they use.
//
// The tracker file (the Issue elements are added by CreateIssue; its IssueID is one more than the
// highest so far and its IssueKey is the project code, a dash and the IssueID):
//
//   <Gemini>
//     <User UserID="1" UserName="anna" Password="secret" Fullname="Anna Smith"/>
//     <Project ProjectID="1" ProjectCode="PLN" ProjectName="Planner">
//       <Resource UserID="1"/>
//       <Component ComponentID="1" ComponentName="Client"/>
//       <Type ID="1" Description="Bug"/>
//       <Type ID="2" Description="Task"/>
//     </Project>
//     <Issue IssueID="1" IssueKey="PLN-1" ProjectID="1" IssueSummary="..." IssueLongDesc="..."
//            IssueType="2" ReportedBy="1" IssuePriority="1" IssueResolution="1" IssueStatus="2"
//            IssueSeverity="1" RiskLevel="1" Visibility="1" VisibilityMemberType="SecurityRoles">
//       <Component ComponentID="1"/>
//       <Resource UserID="1"/>
//     </Issue>
//   </Gemini>
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CounterSoft.Gemini.Commons.Entity;
using CounterSoft.Gemini.Commons.Rest;

namespace CounterSoft.Gemini.WebServices
{
    /// <summary>
    /// The services of one tracker, used as one user.
    /// </summary>
    public class ServiceManager
    {
        #region Fields

        private readonly string _Url;
        private readonly string _UserName;
        private readonly string _Password;
        private readonly UsersService _UsersService;
        private readonly ProjectsService _ProjectsService;
        private readonly IssuesService _IssuesService;

        #endregion

        /// <summary>
        /// No request is made here; the API key and Windows authentication are not used by the
        /// stand-in.
        /// </summary>
        public ServiceManager(string url, string userName, string password, string apiKey, bool windowsAuthentication)
        {
            _Url = url;
            _UserName = userName;
            _Password = password;
            _UsersService = new UsersService(this);
            _ProjectsService = new ProjectsService(this);
            _IssuesService = new IssuesService(this);
        }

        #region Properties

        public UsersService UsersService
        {
            get { return _UsersService; }
        }

        public ProjectsService ProjectsService
        {
            get { return _ProjectsService; }
        }

        public IssuesService IssuesService
        {
            get { return _IssuesService; }
        }

        #endregion

        #region Tracker file

        /// <summary>
        /// The tracker file's path, taken from the url.
        /// </summary>
        internal string GetFilePath()
        {
            Uri uri;
            if (string.IsNullOrEmpty(_Url))
            {
                throw new GeminiRestException("No tracker url is given.");
            }
            if (!Uri.TryCreate(_Url, UriKind.Absolute, out uri))
            {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _Url);
            }
            if (!uri.IsFile)
            {
                throw new GeminiRestException("The tracker " + _Url + " cannot be reached: only a tracker file is served.");
            }
            return uri.LocalPath;
        }

        /// <summary>
        /// Reads the tracker and returns it with the element of the user whose name and password
        /// were given.
        /// </summary>
        internal XDocument Load(out XElement user)
        {
            string path = GetFilePath();
            if (!File.Exists(path))
            {
                throw new GeminiRestException("The tracker file " + path + " does not exist.");
            }
            XDocument tracker = XDocument.Load(path);
            user = tracker.Root.Elements("User").FirstOrDefault(
                u => string.Equals((string) u.Attribute("UserName"), _UserName, StringComparison.OrdinalIgnoreCase)
                     && (string) u.Attribute("Password") == _Password);
            if (user == null)
            {
                throw new GeminiRestException("Unknown user name or wrong password.");
            }
            return tracker;
        }

        internal XDocument Load()
        {
            XElement user;
            return Load(out user);
        }

        internal void Save(XDocument tracker)
        {
            tracker.Save(GetFilePath());
        }

        /// <summary>
        /// A User element as a UserEN.
        /// </summary>
        internal static UserEN ToUser(XElement user)
        {
            return new UserEN {UserID = (int) user.Attribute("UserID"), Fullname = (string) user.Attribute("Fullname")};
        }

        #endregion
    }

    public class UsersService
    {
        private readonly ServiceManager _ServiceManager;

        internal UsersService(ServiceManager serviceManager)
        {
            _ServiceManager = serviceManager;
        }

        /// <summary>
        /// The user the manager signs in as.
        /// </summary>
        public UserEN WhoAmI()
        {
            XElement user;
            _ServiceManager.Load(out user);
            return ServiceManager.ToUser(user);
        }
    }

    public class ProjectsService
    {
        private readonly ServiceManager _ServiceManager;

        internal ProjectsService(ServiceManager serviceManager)
        {
            _ServiceManager = serviceManager;
        }

        public ProjectEN[] GetProjects()
        {
            return _ServiceManager.Load().Root.Elements("Project")
                .Select(p => new ProjectEN {ProjectID = (int) p.Attribute("ProjectID"), ProjectName = (string) p.Attribute("ProjectName")})
                .ToArray();
        }

        /// <summary>
        /// The users who work on the project; none for an unknown project.
        /// </summary>
        public UserEN[] GetProjectResources(int projectId)
        {
            XElement root = _ServiceManager.Load().Root;
            return GetProjectElements(root, projectId, "Resource")
                .Select(r => root.Elements("User").Single(u => (int) u.Attribute("UserID") == (int) r.Attribute("UserID")))
                .Select(ServiceManager.ToUser)
                .ToArray();
        }

        public ComponentEN[] GetComponents(int projectId)
        {
            return GetProjectElements(_ServiceManager.Load().Root, projectId, "Component")
                .Select(c => new ComponentEN {ComponentID = (int) c.Attribute("ComponentID"), ComponentName = (string) c.Attribute("ComponentName")})
                .ToArray();
        }

        public IssueTypeEN[] GetTypes(int projectId)
        {
            return GetProjectElements(_ServiceManager.Load().Root, projectId, "Type")
                .Select(t => new IssueTypeEN {ID = (int) t.Attribute("ID"), Description = (string) t.Attribute("Description")})
                .ToArray();
        }

        private static XElement[] GetProjectElements(XElement root, int projectId, string name)
        {
            return root.Elements("Project").Where(p => (int) p.Attribute("ProjectID") == projectId)
                .SelectMany(p => p.Elements(name))
                .ToArray();
        }
    }

    public class IssuesService
    {
        private readonly ServiceManager _ServiceManager;

        internal IssuesService(ServiceManager serviceManager)
        {
            _ServiceManager = serviceManager;
        }

        /// <summary>
        /// Adds the issue to its project with the next IssueID and a key made of the project code and
        /// that id; returns the issue with both set.
        /// </summary>
        public IssueEN CreateIssue(IssueEN issue)
        {
            XDocument tracker = _ServiceManager.Load();
            XElement project = tracker.Root.Elements("Project").FirstOrDefault(p => (int) p.Attribute("ProjectID") == issue.ProjectID);
            if (project == null)
            {
                throw new GeminiRestException("There is no project " + issue.ProjectID + ".");
            }

            issue.IssueID = tracker.Root.Elements("Issue").Select(i => (int) i.Attribute("IssueID")).DefaultIfEmpty(0).Max() + 1;
            issue.IssueKey = (string) project.Attribute("ProjectCode") + "-" + issue.IssueID;
            foreach (IssueResourceEN resource in issue.IssueResources ?? new IssueResourceEN[0])
            {
                resource.IssueID = issue.IssueID;
            }

            tracker.Root.Add(new XElement("Issue",
                                          new XAttribute("IssueID", issue.IssueID),
                                          new XAttribute("IssueKey", issue.IssueKey),
                                          new XAttribute("ProjectID", issue.ProjectID),
                                          new XAttribute("IssueSummary", issue.IssueSummary ?? string.Empty),
                                          new XAttribute("IssueLongDesc", issue.IssueLongDesc ?? string.Empty),
                                          new XAttribute("IssueType", issue.IssueType),
                                          new XAttribute("ReportedBy", issue.ReportedBy),
                                          new XAttribute("IssuePriority", issue.IssuePriority),
                                          new XAttribute("IssueResolution", issue.IssueResolution),
                                          new XAttribute("IssueStatus", issue.IssueStatus),
                                          new XAttribute("IssueSeverity", issue.IssueSeverity),
                                          new XAttribute("RiskLevel", issue.RiskLevel),
                                          new XAttribute("Visibility", issue.Visibility),
                                          new XAttribute("VisibilityMemberType", issue.VisibilityMemberType),
                                          (issue.Components ?? new IssueComponentEN[0]).Select(c => new XElement("Component", new XAttribute("ComponentID", c.ComponentID))),
                                          (issue.IssueResources ?? new IssueResourceEN[0]).Select(r => new XElement("Resource", new XAttribute("UserID", r.UserID)))));
            _ServiceManager.Save(tracker);
            return issue;
        }
    }
}
