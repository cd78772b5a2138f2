/*
 * Holds one day's figures for comparing planned with urgent work: times and item counts for both
 * kinds, a sort index and two float ratios. Nothing here computes them; whoever fills the object
 * sets each property.
 */
using System;
using DallaNex.Server.Data.DallaNex.Entity;
using NConstruct.Server.Data.Core.DTO;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Common.Attributes.Controls;

namespace DallaNex.Server.Data.DallaNex.DTO
{
	public class PlannedAndUrgentTaskDaily
	{
        public Int32 SortIndex { get; set; }
        public DateTime Date { get; set; }
        public Int32 PlannedTime { get; set; }
        public Int32 RealisedTime { get; set; }
        public Int32 PlannedTaskItems { get; set; }
        public Int32 UrgentTaskItems { get; set; }
        public float Ratio { get; set; }
        public Int32 PlannedTaskTime { get; set; }
        public float RatioTime { get; set; }
        public Int32 UrgentTaskTime { get; set; }
	}
}
