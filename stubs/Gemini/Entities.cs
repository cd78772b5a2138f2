// Stand-in for the CounterSoft Gemini client library (CounterSoft.Gemini.Commons,
// CounterSoft.Gemini.Commons.Entity, CounterSoft.Gemini.Commons.Rest): the entities, constants and
// the error of the tracker's web services. Written from the callers in this repository
// (Controls/Gemini); only the members they use.
using System;

namespace CounterSoft.Gemini.Commons
{
    public static class GeminiConstant
    {
        /// <summary>
        /// Kind of members an issue's visibility refers to.
        /// </summary>
        public enum SecurityMemberType
        {
            SecurityRoles
        }
    }
}

namespace CounterSoft.Gemini.Commons.Rest
{
    /// <summary>
    /// The tracker refused or could not answer a request.
    /// </summary>
    public class GeminiRestException : Exception
    {
        public GeminiRestException(string message)
            : base(message)
        {
        }
    }
}

namespace CounterSoft.Gemini.Commons.Entity
{
    using CounterSoft.Gemini.Commons;

    public class UserEN
    {
        public int UserID { get; set; }

        public string Fullname { get; set; }
    }

    public class ProjectEN
    {
        public int ProjectID { get; set; }

        public string ProjectName { get; set; }
    }

    public class ComponentEN
    {
        public int ComponentID { get; set; }

        public string ComponentName { get; set; }
    }

    public class IssueTypeEN
    {
        public int ID { get; set; }

        public string Description { get; set; }
    }

    public class IssueComponentEN
    {
        public int ComponentID { get; set; }
    }

    public class IssueResourceEN
    {
        public int IssueID { get; set; }

        public int UserID { get; set; }
    }

    /// <summary>
    /// An issue; IssueID and IssueKey are given by the tracker when it is created.
    /// </summary>
    public class IssueEN
    {
        public int IssueID { get; set; }

        public string IssueKey { get; set; }

        public int ProjectID { get; set; }

        public string IssueSummary { get; set; }

        public string IssueLongDesc { get; set; }

        public int IssueType { get; set; }

        public int ReportedBy { get; set; }

        public int IssuePriority { get; set; }

        public int IssueResolution { get; set; }

        public int IssueStatus { get; set; }

        public int IssueSeverity { get; set; }

        public int RiskLevel { get; set; }

        public int Visibility { get; set; }

        public GeminiConstant.SecurityMemberType VisibilityMemberType { get; set; }

        public IssueComponentEN[] Components { get; set; }

        public IssueResourceEN[] IssueResources { get; set; }
    }
}
