// Stand-in for the NConstruct application framework (server side): entity, DTO, context,
// component, settings and request bases, and the small utilities DallaNex uses.
using System;
using System.Reflection;

namespace NConstruct.Server.Data
{
    public abstract class AXServerFactory
    {
    }
}

namespace NConstruct.Server.Data.Core.Request
{
    public interface IServiceProcessor
    {
        void Process();
    }
}

namespace NConstruct.Server.Data.Core.Settings
{
    [Serializable]
    public class BaseUserSettings
    {
    }

    [Serializable]
    public class BaseApplicationSettings
    {
    }
}

namespace NConstruct.Server.Data.Core.Components
{
    /// <summary>
    /// A date range, mapped as a component; either end may be open.
    /// </summary>
    [Serializable]
    public class DateInterval
    {
        public DateInterval() { }

        public DateInterval(DateTime? fromDate, DateTime? toDate)
        {
            FromDate = fromDate;
            ToDate = toDate;
        }

        public virtual DateTime? FromDate { get; set; }
        public virtual DateTime? ToDate { get; set; }
    }
}

namespace NConstruct.Server.Data.Core.Entity
{
    /// <summary>
    /// Base of every mapped entity. Two instances are equal when they are of the same entity
    /// type and carry the same id; an unsaved one is equal only to itself.
    /// </summary>
    [Serializable]
    public abstract class GenericBaseEntity : IGenericBaseEntity
    {
        private object _Id;
        private readonly Guid _ComparingGuid = Guid.NewGuid();

        public virtual object Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public virtual Guid ComparingGuid
        {
            get { return _ComparingGuid; }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            var other = obj as GenericBaseEntity;
            if (other == null || Id == null || other.Id == null)
            {
                return false;
            }
            return Id.Equals(other.Id) && (GetType().IsInstanceOfType(other) || other.GetType().IsInstanceOfType(this));
        }

        public override int GetHashCode()
        {
            return _ComparingGuid.GetHashCode();
        }
    }

    /// <summary>
    /// The id-carrying argument of a save or update call; 0 means a new object.
    /// </summary>
    [Serializable]
    public class SaveOrUpdateContext
    {
        public SaveOrUpdateContext() { }

        public SaveOrUpdateContext(int id)
        {
            Id = id;
        }

        public int Id { get; set; }
    }

    [Serializable]
    public class EnumObject
    {
        public object Id { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}

namespace NConstruct.Server.Data.Core.DTO
{
    /// <summary>
    /// Base of the data transfer objects; equal when of the same type with the same id.
    /// </summary>
    [Serializable]
    public class GenericBaseDTO
    {
        protected object _Id;

        public GenericBaseDTO() { }

        public GenericBaseDTO(Type rootEntityType)
        {
            RootEntityType = rootEntityType;
        }

        public Type RootEntityType { get; private set; }

        public virtual object Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            var other = obj as GenericBaseDTO;
            return other != null && _Id != null && GetType() == other.GetType() && _Id.Equals(other._Id);
        }

        public override int GetHashCode()
        {
            return _Id == null ? 0 : _Id.GetHashCode();
        }
    }
}

namespace NConstruct.Server.Data.Core.Utils
{
    public static class DateTimeUtils
    {
        /// <summary>
        /// Minutes as hours and minutes, e.g. 90 gives "1:30"; null gives an empty text.
        /// </summary>
        public static string GetTimeFromMinutes(int? minutes)
        {
            if (!minutes.HasValue)
            {
                return string.Empty;
            }
            return string.Format("{0}:{1:00}", minutes.Value / 60, Math.Abs(minutes.Value % 60));
        }

        /// <summary>
        /// The whole minutes of a decimal count as hours and minutes, e.g. 90.7 gives "1:30".
        /// </summary>
        public static string GetTimeFromMinutes(decimal? minutes)
        {
            return GetTimeFromMinutes((int?)minutes);
        }
    }

    public static class DateIntervalUtils
    {
        public static readonly DateTime SqlServerMinDateValue = new DateTime(1753, 1, 1);
    }
}

namespace NConstruct.Server.Data.Core.SearchFilter
{
    /// <summary>
    /// The text a user searches for.
    /// </summary>
    [Serializable]
    public class SearchContext
    {
        public SearchContext(string searchText)
        {
            SearchText = searchText;
        }

        public string SearchText { get; private set; }
    }
}

namespace NConstruct.Server.Services.Core.Hql
{
    using NConstruct.Server.Data.Core.SearchFilter;

    public static class FilterWhereProcessor
    {
        /// <summary>
        /// The value a LIKE parameter gets for the search: the trimmed text.
        /// </summary>
        public static string CreateParameterValue(bool caseSensitive, SearchContext searchContext)
        {
            return (searchContext.SearchText ?? string.Empty).Trim();
        }
    }
}
