/*
 * DTO for an imported task, built from a DataRowView or from an id and description, and written
 * back to a row through the same two columns.
 */
#region Using Directives

using System;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Common.Core.Enums;
using DallaNex.Server.Data.DallaNex.Entity;
using System.Data;
using NConstruct.Server.Data.Core.DTO;

#endregion

namespace DallaNex.Server.Data.DallaNex.DTO
{
    [RootEntityType(typeof(ImportedTask))]
    [Serializable]
    public class ImportedTask : GenericBaseDTO
    {
        public ImportedTask()
        {
            
        }

        /// <summary>
        /// Direct casts throw InvalidCastException on DBNull or mismatched column types.
        /// WorkingDate is not read here, so it stays at default(DateTime) until set.
        /// </summary>
        public ImportedTask(DataRowView rowView)
        {
            string description = (string)rowView["Description"];
            int id = (int)rowView["Id"];

            this.Id = id;
            this.Description = description;
        }

        public ImportedTask(int id, string description)
        {
            this.Id = id;
            this.Description = description;
        }

        [Format(CoreEnums.FormatType.ShortDate)]
        [RootPropertyName("WorkingDate")]
        [Sort(3)]
        [Visible]
        public DateTime WorkingDate
        {
            get { return _WorkingDate; }
            set { _WorkingDate = value; }
        }

        [Sort(1)]
        [RootPropertyName("Description")]
        [Visible]
        [EditControlWidth(100)]
        public virtual string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public virtual void ConvertToDataRowView(DataRowView dataRowView)
        {
            // WorkingDate is not written, so a row round trip keeps only Id and Description.
            dataRowView["Id"] = this.Id;
            dataRowView["Description"] = this.Description;
        }

        protected string _Description;
        DateTime _WorkingDate;
    }
}
