/*
 * Carries one task search hit: an id and Description, plus a WorkingDate whose unset default,
 * DateTime.MinValue, marks the task as backlog. Instances are built from a DataRowView or from an
 * id and description, and are written back with ConvertToDataRowView.
 */
#region

using System;
using System.Data;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Common.Core.Enums;
using NConstruct.Server.Data.Core.DTO;
using DallaNex.Server.Common;

#endregion

namespace DallaNex.Server.Data.DallaNex.DTO
{
    [Serializable]
    [RootEntityType(typeof (TaskSearchResultData))]
    public class TaskSearchResultData : GenericBaseDTO
    {
        protected string _Description;
        private DateTime _WorkingDate;

        [RootPropertyName("WorkingDate")]
        [Format(CoreEnums.FormatType.DateTime)]
        [Sort(4)]
        public DateTime WorkingDate
        {
            get { return _WorkingDate; }
            set { _WorkingDate = value; }
        }

        [Visible]
        [Sort(3)]
        public string WorkingDateText
        {
            get
            {
                // Shows "(Backlog)" for an unset date and otherwise the current culture's short
                // date pattern.
                return IsDateNull() ? "(Backlog)" : string.Format("{0:d}",_WorkingDate);
            }
        }

        bool IsDateNull()
        {
            // None of the constructors set WorkingDate, so every new instance counts as backlog
            // until WorkingDate is assigned.
            return _WorkingDate.CompareTo(DateTime.MinValue) == 0;
        }


        public TaskSearchResultData()
        {
        }

        public TaskSearchResultData(DataRowView rowView)
        {
            // The direct casts throw InvalidCastException when either column holds DBNull.
            var description = (string) rowView["Description"];
            var id = (int) rowView["Id"];
            Id = id;
            Description = description;
        }

        public TaskSearchResultData(int id, string description)
        {
            Id = id;
            Description = description;
        }

        [Visible]
        [UseHyperlinkField]
        [Sort(1)]
        [RootPropertyName("Description")]
        [EditControlWidth(100)]
        public virtual string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// Writes only Id and Description; WorkingDate is not copied to the row.
        /// </summary>
        public virtual void ConvertToDataRowView(DataRowView dataRowView)
        {
            dataRowView["Id"] = Id;
            dataRowView["Description"] = Description;
        }

        public bool IsBacklogTask()
        {
            return IsDateNull();
        }
    }
}
