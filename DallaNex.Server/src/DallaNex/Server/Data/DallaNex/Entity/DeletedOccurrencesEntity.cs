/*
 * Persisted entity that pairs an occurrence date with the ActionRecurrencesEntity it belongs to.
 * Its attributes mark the date required, filterable and 16 long, and the recurrence as a
 * many-to-one reference by Id.
 */
#region Using Directives

using System;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Common.Attributes.Validation;
using NConstruct.Server.Data.Core.Entity;

#endregion

namespace DallaNex.Server.Data.DallaNex.Entity
{
    [DefaultAttribute("Id")]
    [PrimaryKeyType(typeof(int))]
    [Serializable]
    public class DeletedOccurrencesEntity : GenericBaseEntity
    {
        #region Properties

        [Sort(2)]
        [Required]
        [Visible]
        [FieldLength(16)]
        [FilterableField]
        public virtual DateTime OccurrenceDate
        {
            get { return _OccurrenceDate; }
            set { _OccurrenceDate = value; }
        }

        /// <summary>
        /// Many-to-one lets several rows point at the same recurrence, one row for each date.
        /// </summary>
        [ManyToOneProperty("Id", false)]
        [FilterableField]
        [Sort(1)]
        [Visible]
        public virtual ActionRecurrencesEntity ActionRecurrence
        {
            get { return _ActionRecurrence; }
            set { _ActionRecurrence = value; }
        }

        #endregion

        #region Attributes

        private DateTime _OccurrenceDate;
        private ActionRecurrencesEntity _ActionRecurrence;

        #endregion
    }
}
