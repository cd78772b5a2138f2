/*
 * Backlog form of TaskSummary mapped to TasksEntity. It overrides Description with its own backing
 * field and marks it as an editable memo field, sorted first, with edit width 100.
 */
using NConstruct.Server.Common.Attributes;
using DallaNex.Server.Data.DallaNex.Entity;
using System;

namespace DallaNex.Server.Data.DallaNex.DTO {
    [Serializable]
    [RootEntityType(typeof(TasksEntity))]
    public class BacklogTaskSummary : TaskSummary {

        private string _Description;

        [Editable]
        [Visible]
        [RootPropertyName("Description")]
        [UseMemoField]
        [Sort(1)]
        [EditControlWidth(100)]
        public override string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
    }
}
