using System;
using DallaNex.Server.Data.DallaNex.Entity;
using NConstruct.Server.Data.Core.DTO;
using NConstruct.Server.Common.Attributes;
using DallaNex.Server.Data.Core.DTO;
using NConstruct.Server.Services.SystemRemote.SessionHandling;
using NConstruct.Server.Data.Query.Entity;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Andorid.Services;
using NConstruct.Server.Andorid.Services.Interfaces;
using NConstruct.Server.Andorid.Services.Dao;
using NConstruct.Server.Common.Attributes.Controls;
using NConstruct.Server.Common.Attributes.Validations;
using NConstruct.Server.Common.Attributes.Collections;

namespace DallaNex.Server.Data.DallaNex.DTO
{
	/// <summary>
	/// One day's row of the planned against urgent task report.
	/// </summary>
	public class PlannedAndUrgentTaskDaily
	{
        /// <summary>
        /// Position of the row in the report.
        /// </summary>
        public Int32 SortIndex { get; set; }
        public DateTime Date { get; set; }
        public Int32 PlannedTime { get; set; }
        public Int32 RealisedTime { get; set; }
        public Int32 PlannedTaskItems { get; set; }
        public Int32 UrgentTaskItems { get; set; }
        /// <summary>
        /// Ratio compares planned and urgent task counts, and RatioTime compares the same by time;
        /// both are filled by the caller.
        /// </summary>
        public float Ratio { get; set; }
        public Int32 PlannedTaskTime { get; set; }
        public float RatioTime { get; set; }
        public Int32 UrgentTaskTime { get; set; }
	}
}
